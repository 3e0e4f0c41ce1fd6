/*
 * Forwards Player-tagged trigger contacts to the EnemyAIBasic in the parent: IncreaseSlider runs
 * each physics step while the player stays inside, and DecreaseSlider runs once on exit.
 */
using UnityEngine;

public class alertInformer : MonoBehaviour {

    private EnemyAIBasic ai;
	// Use this for initialization
	void Start () {
        ai = GetComponentInParent<EnemyAIBasic>();
	}
	
    void OnTriggerStay(Collider cols)
    {
        // A copy of this script on an object with any other name does nothing.
        if (cols.gameObject.tag.Equals("Player") && name.Equals("AlertInformer"))
        {
            ai.SliderStatus = false;
            ai.IncreaseSlider();
        }
    }

    void OnTriggerExit(Collider cols)
    {
        if (cols.gameObject.tag.Equals("Player") && name.Equals("AlertInformer"))
        {
            ai.SliderStatus = true;
            ai.DecreaseSlider();
        }
    }
}
