/*
 * Mirrors the FPSPlayer's hit points in a health slider and toggles a pick-up button. It forwards
 * a failure to a GameController on the same object only when one exists.
 */
using UnityEngine;
using UnityEngine.UI;

public class FPS_Player_Health : MonoBehaviour {

	public Slider Hslider;
	public GameObject  PickUpBtn_;
	private GameController   game_controler;
	public FPSPlayer fps_;

	// Use this for initialization
	void Start () 
	{

		Hslider.maxValue=fps_.hitPoints;
		Hslider.value= fps_.hitPoints;
		if(GetComponent <GameController>())
		{
		game_controler = GetComponent <GameController>();
		}
	}

	public void DecreaseHealth(float val)
	{

		Hslider.value  = fps_.hitPoints;
	}

	public void PickUpBtn(bool val)

	{
		PickUpBtn_.SetActive(val);
	}

	public void SendFailInfo()

	{
		if(game_controler)
		{
		game_controler.LevelFailed ();
		}


	}


}
