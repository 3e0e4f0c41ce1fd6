using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// An FPS level's manager, at the root: the kill sets count into it, and the last activity hides the controls.
/// </summary>
public class LevelObjectivesManager : MonoBehaviour {

	public Text Target_kill_t;
	public Text toatl_Killed_t;
	public int totalKilled;
	public GameObject Controls;

	public void HideAllControls()
	{
		Controls.SetActive (false);
	}
}
