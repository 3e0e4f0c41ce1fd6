/*
 * Runs the selection screen. Parallel arrays of selection cameras and gun images are shown one
 * pair at a time by index. Next wraps back to the first pair, and Previous stops at the first
 * pair. Play stores the current camera's name in PlayerPrefs under SelectedCArs and then loads
 * GamePlay. The other buttons load the mode scenes.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class CarSelectionScript : MonoBehaviour {

	public AudioClip clickSound;
	public GameObject[] CarSelectionCamra;
	private int CurrentcarIndex;
	public GameObject Loading_image;
	public GameObject MainCameraa;
	public GameObject MainCanves;
    public GameObject guns;
	public GameObject[] GunImages;

	// Use this for initialization
	void Start () {

		Time.timeScale = 1;
	}

	public void Next_SwitchCar()
	{
	
	CurrentcarIndex++;
	
	// Wrap example: with three cameras at index 2, the increment gives 3, which fails this test,
	// so every pair is hidden and pair 0 is shown.
	if(CurrentcarIndex <CarSelectionCamra.Length)
	{

		CarSelectionCamra[CurrentcarIndex].gameObject.SetActive(true);
		CarSelectionCamra[CurrentcarIndex-1].gameObject.SetActive(false);
			GunImages[CurrentcarIndex].gameObject.SetActive (true);
         	GunImages[CurrentcarIndex-1].gameObject.SetActive(false);
		Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
	}

	else
	{
			// GunImages must be at least as long as CarSelectionCamra, because the same counter
			// indexes both arrays.
			for (int i = 0; i < CarSelectionCamra.Length; i++) {

				CarSelectionCamra [i].gameObject.SetActive (false);
				GunImages [i].gameObject.SetActive (false);

			}

		CurrentcarIndex = 0;
		CarSelectionCamra[CurrentcarIndex].gameObject.SetActive(true);
			GunImages[CurrentcarIndex].gameObject.SetActive (true);
			Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);

	}

	Debug.Log("naaaaaa"+CarSelectionCamra[CurrentcarIndex].gameObject.name);

	}

	
	public void Previous_SwitchCar()
	{

		// At index 0 Previous does nothing; it does not wrap to the last pair.
		if(CurrentcarIndex > 0)
		{
		CurrentcarIndex--;
		CarSelectionCamra[CurrentcarIndex].gameObject.SetActive(true);
		CarSelectionCamra[CurrentcarIndex+1].gameObject.SetActive(false);
			GunImages[CurrentcarIndex].gameObject.SetActive (true);
			GunImages[CurrentcarIndex+1].gameObject.SetActive(false);
			Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
		}


	}

	public void Play_Btn_Selection()

	{
		// The stored value is the camera object's name, not its index, so renaming those objects
		// changes what is saved.
		PlayerPrefs.SetString("SelectedCArs",CarSelectionCamra[CurrentcarIndex].gameObject.name);
		PlayerPrefs.Save();
		Debug.Log("naaaaaa"+CarSelectionCamra[CurrentcarIndex].gameObject.name);
		Loading_image.SetActive (true);
		Camera.main.GetComponent<AudioSource>().PlayOneShot(clickSound);
		guns.SetActive (false);
		Loading_image.SetActive (true);
		SceneManager.LoadScene("GamePlay");


	}

	public void Goes_Free_Mode()
	{

		Application.LoadLevel("FreeMode");
		Loading_image.SetActive(true);
	}

	public void Goes_Career_Mode()
	{
		Application.LoadLevel("SceneChooseScreen");
		Loading_image.SetActive(true);
	}

	public void LockDialogue_Btn()

	{
		if(CurrentcarIndex == 1)
		{
		   if(PlayerPrefs.GetString("Comp_Lock").Equals("Comp_Azad"))
		   {
			
		   }
		}
		else if(CurrentcarIndex==2)
		{
		   if(PlayerPrefs.GetString("Carotourus_Lock").Equals("carotourus_azad"))
		   {
		
		   }
		}




	}

	public void Cancel_Btn()
	{


	}




}
