/*
 * Plays an intro. Start restores normal time so the scaled six-second wait can elapse, then
 * reveals the skip button, whose handler loads the Prison scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;

public class Communication : MonoBehaviour {



	public GameObject strip;

	// Use this for initialization
	public GameObject SkipBtn;

	void Start () 
	{
		Time.timeScale = 1;
		StartCoroutine("delay");
	}
	
	IEnumerator delay()

	{
		yield return new WaitForSeconds(2);

		yield return new WaitForSeconds(4);
		SkipBtn.SetActive (true);
	}

	public void LoadLEvel()

	{
		SceneManager.LoadScene("Prison");
	}


}
