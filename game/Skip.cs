using UnityEngine;
using System.Collections;

public class Skip : MonoBehaviour
{
    public GameObject[] ActiveObjects;
    public GameObject SkipBtn;
	// Use this for initialization
	void Start () {
        // Restores normal game speed on scene start, since an earlier scene may have left time
        // paused or slowed.
        Time.timeScale = 1.0f;
        StartCoroutine(delay());
	}

    IEnumerator delay()
    {
        yield return new WaitForSeconds(2);
        SkipBtn.SetActive(true);
    }
	
    /// <summary>
    /// Reveals every hidden object in the list, then hides this intro object so it cannot be
    /// skipped twice.
    /// </summary>
    public void Skips()
    {
        foreach (GameObject active in ActiveObjects)
        {
            active.SetActive(true);
        }
        this.gameObject.SetActive(false);

    }
}
