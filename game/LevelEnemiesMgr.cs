/*
 * Keeps the prison level's texts, panels and clips in one component that the level's scripts call
 * into. Kills add to a private counter, which is shown against the guards found under this object,
 * and each sound method plays its one clip once.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The prison level's manager, at the root of the level: guards, keys, doors and the wall sit under it.
/// </summary>
public class LevelEnemiesMgr : MonoBehaviour {

	public Text ObjectiveText;
	public Text GaurdsKilled_t;
	public GameObject Controls;
	public GameObject LevelComplete_Panel;
	public GameObject LevelFailed_Panel;
	public AudioClip PickUp_Clip, Door_Clip, PlayerDie_Clip, Shoot_Clip, EnemyDie_Clip;
	private int GaurdsKilled;

	public void ObjectivetextUpdate(string msg)
	{
		ObjectiveText.text = msg;
	}

	public void GaurdsText()
	{
		// The total is recounted on each call, so with the prison level's single guard, one
		// UpdateKillStatus call reads 'Guards Killed: 1/1'.
		GaurdsKilled_t.text = "Guards Killed: " + GaurdsKilled + "/" + GetComponentsInChildren <EnemyAIBasic>().Length;
	}

	public void UpdateKillStatus()
	{
		GaurdsKilled++;
		GaurdsText ();
	}

	public void HideControls()
	{
		Controls.SetActive (false);
	}

	public void LevelComplete()
	{
		LevelComplete_Panel.SetActive (true);
	}

	public void LevelFail_Fire()
	{
		LevelFailed_Panel.SetActive (true);
	}

	public void PickUpSound() { PlaySound (PickUp_Clip); }
	public void DoorSound() { PlaySound (Door_Clip); }
	public void PlayerDieSound() { PlaySound (PlayerDie_Clip); }
	public void ShootSound() { PlaySound (Shoot_Clip); }
	public void EnemyDieSound() { PlaySound (EnemyDie_Clip); }

	void PlaySound(AudioClip clip)
	{
		GetComponent <AudioSource>().PlayOneShot (clip);
	}
}
