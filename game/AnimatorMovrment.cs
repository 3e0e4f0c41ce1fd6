using UnityEngine;

public class AnimatorMovrment : MonoBehaviour {

	Animator Anim;

	void Awake()
	{
	// Restores normal game speed as soon as this object wakes.
	Time.timeScale=1;
		Anim = GetComponent<Animator>();
		Anim.SetFloat ("Speed", 1f);



	}

	void Start () 
	{
	

	}
	
	// Update is called once per frame
	void Update () 
	{

	
	}


}
