/*
 * On start, enables every listed object and then deactivates its own parent.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class EndComm : MonoBehaviour {
	
	public GameObject[] ActiveObjects;

	// Use this for initialization
	void Start () 
	{

	foreach(GameObject objects in ActiveObjects)
	  {

	  objects.SetActive(true);

	  }
	this.transform.parent.gameObject.SetActive(false);
		


	}


}
