using UnityEngine;

public class scri2 : MonoBehaviour {
    private Animator Anim;
	// Use this for initialization
	void Start () {
        // Needs an Animator and an AudioSource on this same object.
        Anim = GetComponent<Animator>();
        Anim.SetBool("ç", true);
        gameObject.GetComponent<AudioSource>().Play();
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
