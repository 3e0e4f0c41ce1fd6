/*
 * Responds to the player touching this object, choosing one of three behaviours by the
 * GameObject's name: "Key", "Door" or "KeyOut". A key enables NextDoor, a door plays its parent's
 * animation and then hides itself, and "KeyOut" opens both main doors before destroying itself.
 * Objective and guard text go through the LevelEnemiesMgr found on a parent, while sounds go
 * through the assigned levelMngr_ field.
 */
using UnityEngine;

public class KeyManager : MonoBehaviour
{
    private string name;
    public GameObject NextDoor;
    public GameObject MAinDoor1;
    public GameObject MainDoor2;
    public string  msg;
    public LevelEnemiesMgr levelMngr_;


    void Start()
    {
      
    }

    private void OnCollisionEnter(Collision cols)
    {
        if (cols.gameObject.tag.Equals("Player") && gameObject.name.Equals("Key"))
        {
            if (NextDoor)
                NextDoor.SetActive(true);
            if(msg!=string.Empty)
                GetComponentInParent<LevelEnemiesMgr>().ObjectivetextUpdate(msg);

            if (levelMngr_)
                levelMngr_.PickUpSound();

            Destroy(gameObject);

            
        }

        if(cols.gameObject.tag.Equals("Player") && gameObject.name.Equals("Door" )) 
        {
            // The animation lives on the parent, so the door frame animates while this trigger
            // object is hidden.
            transform.parent.GetComponent<Animation>().Play();
            if (msg != string.Empty)
                GetComponentInParent<LevelEnemiesMgr>().ObjectivetextUpdate(msg);

            GetComponentInParent<LevelEnemiesMgr>().GaurdsText();

            if (levelMngr_)
                levelMngr_.DoorSound();

                // Renaming makes the "Door" check fail if the object is ever re-enabled, so the
                // door cannot open twice.
                gameObject.name = "DooprOpened";
            gameObject.SetActive(false);



        }

        if (cols.gameObject.tag.Equals("Player") && gameObject.name.Equals("KeyOut"))
            if (MAinDoor1)
            {
                MAinDoor1.GetComponent<Animation>().Play();
                MainDoor2.GetComponent<Animation>().Play();
                if (msg != string.Empty)
                    GetComponentInParent<LevelEnemiesMgr>().ObjectivetextUpdate(msg);

                // Hides every direct child of MAinDoor1; the MainDoor2 children are left as they
                // are.
                foreach (Transform g in MAinDoor1.transform)
                {
                    if (g != null)
                    {
                        g.gameObject.SetActive(false);
                    }
                    
                }

                if (levelMngr_)
                    levelMngr_.PickUpSound();

                if (levelMngr_)
                    levelMngr_.DoorSound();

                Destroy(gameObject);
            }
    }
}
