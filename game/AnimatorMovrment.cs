using UnityEngine;

public class AnimatorMovrment : MonoBehaviour {

	Animator Agent_;

	void Awake()
	{
	// Restores normal game speed as soon as this object wakes.
	Time.timeScale=1;
		Agent_ = GetComponent<Animator>();
		Agent_.SetFloat ("Speed", 1f);



	}

	void Start () 
	{
	

	}
	
	// Update is called once per frame
	void Update () 
	{

	
	}


}
