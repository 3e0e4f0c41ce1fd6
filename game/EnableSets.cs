/*
 * Counts kills for one enemy wave and adds each to the level manager's total and its text. At the
 * wave's target it enables the next wave, or, when there is none, reports the level complete.
 */
using UnityEngine;

public class EnableSets : MonoBehaviour {
	public GameObject NextSet;
	public int Set_Kill_Target;
	private int Set_Total_Killed;
	public int All_Set_Target_Kill;
	private int CurrentSetNo;
	private GameController  game_controller;
	private LevelObjectivesManager levelManager;



	void Start () 
	{

		game_controller = FindObjectOfType <GameController>();
		levelManager = GetComponentInParent <LevelObjectivesManager>();
		levelManager.Target_kill_t.text = All_Set_Target_Kill.ToString ();

	}

	public void UpdateInfo()
	{
		// Kills past the target are ignored, so the next wave or completion fires only once.
		if(Set_Total_Killed < Set_Kill_Target)

		{
			Set_Total_Killed++;
			levelManager.totalKilled++;
			levelManager.toatl_Killed_t.text = levelManager.totalKilled.ToString ();

			if(Set_Total_Killed >=Set_Kill_Target)
			{
			  if(NextSet)
			   {
				NextSet.SetActive (true); 
			   }

			  else
			   {
			    game_controller.LevelCompleted ();

			   }
			}

		}

	}

}
