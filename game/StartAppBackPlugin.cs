using UnityEngine;



public class StartAppBackPlugin : MonoBehaviour {

	// Use this for initialization
	void Start ()
    {
        // Preloads an ad when the scene starts so it is ready before it is shown.
        StartApp.StartAppWrapper.loadAd();

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyUp(KeyCode.Escape))
        {
        }
    }

    void exit()
   {
    }
    }
