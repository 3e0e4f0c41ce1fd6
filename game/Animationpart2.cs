using UnityEngine;

public class Animationpart2 : MonoBehaviour {
	Animator Anim;


	// Use this for initialization
	void Start () 
	{
		Anim = GetComponent <Animator>();
		// Fires "die" once on start, so the Animator must define that trigger.
		Anim.SetTrigger("die");
	}
	
	// Update is called once per frame
	void Update () 
	{

	
	}




}
