/*
 * Drives one marker in a chain of objectives. On start it may animate two doors open and show the
 * objective strip with its text. When the Player enters its trigger, it enables the next marker,
 * shows the strip again and hides itself. The last marker instead reveals Dollar, hides the level
 * controls and plays its sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class ActivityEnabler : MonoBehaviour {

	public GameObject NextObj ;
	public GameObject ObjectivStrip;
	public string text;
	public bool IsDoorActivity;
	public GameObject Door1;
	public GameObject Door2;
	public GameObject Dollar;

	public bool IsLAst;
	// Use this for initialization
	void Start () {

	   if(IsDoorActivity)
	   {
		Door1.GetComponent <Animation>().Play();
		Door2.GetComponent <Animation>().Play();
		ObjectivStrip.SetActive(true);
		ObjectivStrip.GetComponent <Animation>().Play();
		ObjectivStrip.GetComponentInChildren <Text>().text=text;
	   }

		// An object named Activity1 writes a fixed prompt, which replaces any text the door branch
		// set.
		if(this.gameObject.name.Equals ("Activity1"))
		{
		ObjectivStrip.SetActive(true);
		ObjectivStrip.GetComponent <Animation>().Play();
		ObjectivStrip.GetComponentInChildren <Text>().text="Go to Highlighted Point Near Door!";
		}



	}

	void OnTriggerEnter(Collider cols)
	{

		if(cols.gameObject.tag.Equals ("Player"))
		{
			if(NextObj)
			{
				NextObj.SetActive (true);
				ObjectivStrip.SetActive(true);
				ObjectivStrip.GetComponent <Animation>().Play();
				ObjectivStrip.GetComponentInChildren <Text>().text=text;



				// Deactivating the object does not end this call, so a marker that has both
				// NextObj and IsLAst also runs the final branch.
				this.gameObject.SetActive(false);
			}

			if(IsLAst)
			{
				Dollar.SetActive(true);
				transform.root.GetComponent <LevelObjectivesManager>().HideAllControls();
			    if(GetComponent <AudioSource>())
			    {
					GetComponent <AudioSource>().Play();
			    }
				this.gameObject.SetActive(false);

			}
		}



	}








}
