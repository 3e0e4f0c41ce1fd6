using UnityEngine;

/// <summary>
/// An FPS level's flow: the next-objective message and the level's end panels.
/// </summary>
public class GameController : MonoBehaviour {

	public GameObject NextObjective_Message;
	public GameObject LevelFailed_Panel;
	public GameObject LevelComplete_Panel;

	public void NextObjective_Message_Display()
	{
		NextObjective_Message.SetActive (true);
	}

	public void LevelFailed()
	{
		LevelFailed_Panel.SetActive (true);
	}

	public void LevelCompleted()
	{
		LevelComplete_Panel.SetActive (true);
	}
}
