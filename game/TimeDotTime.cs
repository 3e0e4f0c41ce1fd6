using UnityEngine;

public class TimeDotTime : MonoBehaviour {

	// Use this for initialization
	void Start () 
    {
        // Resets the global time scale so a pause carried over from another scene does not freeze
        // this one.
        Time.timeScale = 1.0f;
	}
	
	// Update is called once per frame
	void Update () {
	    
	}
}
