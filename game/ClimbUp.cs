/*
 * Ends a climb-the-wall level. Entering the trigger sets the objective text. Colliding with the
 * Player removes its third-person control and rigidbody, swaps its animator controller, and
 * switches to the outer camera. It also starts the dogs' animations and sound, and tells the
 * parent LevelEnemiesMgr to hide controls and complete the level.
 */
using UnityEngine;
using System.Collections;

public class ClimbUp : MonoBehaviour {

	// Use this for initialization
	public RuntimeAnimatorController anim;
	public GameObject PlayerCam;
	public GameObject OuterCam;
	public GameObject Dog_;
	public GameObject Dog1_;
	public GameObject AttackAnim_;
	public LevelEnemiesMgr lvmngr;
	public GameObject Player_;
	public GameObject Camera_;

	void Start () {
	
	}

	void OnCollisionEnter(Collision cols)
	{

		if(cols.gameObject.tag.Equals("Player"))
		{
			// Removing the control script and the Rigidbody ends player input and physics movement
			// before the climb controller is assigned.
			Destroy(cols.gameObject.GetComponent <UnityStandardAssets.Characters.ThirdPerson.ThirdPersonUserControl>());
			Destroy(cols.gameObject.GetComponent <Rigidbody>());
			cols.gameObject.GetComponent <Animator>().runtimeAnimatorController=anim;
			PlayerCam.SetActive(false);
			OuterCam.SetActive(true);

			Dog_.GetComponent<Animation>().Play("Fight Idle");
			Dog1_.GetComponent<Animation>().Play("Attack");
			Dog1_.GetComponent<AudioSource>().Play();
			GetComponentInParent <LevelEnemiesMgr>().HideControls();
			GetComponentInParent <LevelEnemiesMgr>().LevelComplete();

			if(AttackAnim_)
			{
				AttackAnim_.SetActive(false);
			}

		}



	}







	void OnTriggerEnter(Collider cols)
	{
		if(cols.gameObject.tag.Equals("Player"))
		{
			GetComponentInParent <LevelEnemiesMgr>().ObjectivetextUpdate("Climb wall before Dog's Attack!");

		}

	}

	IEnumerator LevelCompleteDelay()
	{
		yield return new WaitForSeconds(3f);
		Debug.Log("LevelCompletd");

	}






}
