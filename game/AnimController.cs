/*
 * Caches the body's legacy Animation in Start and plays its idle or walk clip by name on request.
 */
using UnityEngine;

public class AnimController : MonoBehaviour {
	public  GameObject  body;
	Animation anim;
	
	// Use this for initialization
	void Start () 
	{

		anim = body.GetComponent<Animation> ();

	}

	public void IdleAnim()
	{
	anim.Play ("idle");
	}

    public void WalkAnim()
	{
    anim.Play ("walk");
	}


}
