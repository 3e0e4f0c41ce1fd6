/*
 * Objective trigger that advances the level when the player enters it. With NextTarget assigned,
 * it activates the next target, swaps Mia_Down for Mia_Trans, hides its own collider, renderer and
 * Teleporte_, plays animation_Image and asks the GameController to show the next objective. Five
 * seconds later it deactivates itself and the image. When isLatTraget is set, it hides itself the
 * same way and loads the "LevelEnd" scene three seconds later. Both branches run if both are
 * configured.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LevelObjectives : MonoBehaviour
{

    public GameObject NextTarget;
    public bool isLatTraget;
    public GameObject thirdrdPerson_Player_;
    public GameObject Teleporte_;
	public GameObject GameController_;
	public GameObject Enemy_;
    public GameObject Levels_Enemy_Manger;
	public GameObject Mia_Down;
	public GameObject Mia_Trans;
    public GameObject animation_Image;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter(Collider cols)
    {
        if (cols.gameObject.tag == "Player")
        {
            Debug.Log("Player");
            if (NextTarget != null)
            {
                NextTarget.SetActive(true);
                Mia_Down.SetActive (false);
                Mia_Trans.SetActive (true);
                // Only the collider and renderer are turned off, not the GameObject, because
                // deactivating the object would stop the Delay_Animation coroutine started below.
                gameObject.GetComponent<SphereCollider>().enabled = false;
                gameObject.GetComponent<Renderer>().enabled = false;
                Teleporte_.SetActive(false);
                animation_Image.SetActive(true);
                animation_Image.GetComponent<Animation>().Play();
           
				GameController_.GetComponent<GameController>().NextObjective_Message_Display();
				StartCoroutine (Delay_Animation());



			}

            // This check is independent of the NextTarget branch, so a last target can also have a
            // NextTarget.
            if (isLatTraget)
            {
                gameObject.GetComponent<SphereCollider>().enabled = false;
                gameObject.GetComponent<Renderer>().enabled = false;
                Teleporte_.SetActive(false);
               
                StartCoroutine(Delay());
              
			}
        }
        if(cols.gameObject.tag=="Vehicle" && isLatTraget)
        {
           
        }
	}
    IEnumerator Delay_Animation()
    {
        //Wait for 5 seconds
        yield return new WaitForSeconds(5);
        gameObject.SetActive(false);
       
        Debug.Log("....");
        animation_Image.SetActive (false);

    }

    void OnTriggerExit(Collider col)
    {

    }
    IEnumerator Delay()
    {
        //Wait for 3 seconds
        yield return new WaitForSeconds(3);
 

		// The scene loads at the end of the frame, so the log below still prints.
		UnityEngine.SceneManagement.SceneManager.LoadScene("LevelEnd");
        Debug.Log("Completed");


	}

}
