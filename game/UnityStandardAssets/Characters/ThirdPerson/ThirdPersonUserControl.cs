using System;
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class ThirdPersonUserControl : MonoBehaviour
    {
        private ThirdPersonCharacter m_Character; // A reference to the ThirdPersonCharacter on the object
        private Transform m_Cam;                  // A reference to the main camera in the scenes transform
        private Vector3 m_CamForward;             // The current forward direction of the camera
        private Vector3 m_Move;
        private bool m_Jump;
        private Animator anim;
        public GameObject RayCastPosition;
        public LayerMask mask_;
        public GameObject AttackButton;
        bool AttackState=false;
        GameObject AttackingObject;
        RaycastHit hit;


        private void Start()
        {
            // Resets the time scale because a time scale of 0 stops FixedUpdate, and movement here
            // is applied only in FixedUpdate.
            Time.timeScale = 1;
            // get the transform of the main camera
            if (Camera.main != null)
            {
                m_Cam = Camera.main.transform;
            }
            else
            {
                Debug.LogWarning(
                    "Warning: no main camera found. Third person character needs a Camera tagged \"MainCamera\", for camera-relative controls.");
                // we use self-relative controls in this case, which probably isn't what the user wants, but hey, we warned them!
            }

            // get the third person character on this object
            m_Character = GetComponent<ThirdPersonCharacter>();

            // The Animator is taken from the character's own object, and Attack writes its
            // "attack" bool.
            anim = m_Character.gameObject.GetComponent<Animator>();
        }


        private void Update()
        {
           RayCasting();
           if (!m_Jump)
            {
            }
        }


        private void FixedUpdate()
        {
            // read inputs
            float h = CnControls.CnInputManager.GetAxis("Horizontal");
            float v = CnControls.CnInputManager.GetAxis("Vertical");
            bool crouch = Input.GetKey(KeyCode.C);

            // calculate move direction to pass to character
            if (m_Cam != null)
            {
                // calculate camera relative direction to move:
                m_CamForward = Vector3.Scale(m_Cam.forward, new Vector3(1, 0, 1)).normalized;
                // Flattening removes the camera's pitch, so looking down does not shorten forward
                // motion. With v=1 and h=0 the move is a unit vector along the camera's ground
                // heading.
                m_Move = v*m_CamForward + h*m_Cam.right;
            }
            else
            {
                // we use world-relative directions in the case of no main camera
                m_Move = v*Vector3.forward + h*Vector3.right;
            }
            // walk speed multiplier
            if (Input.GetKey(KeyCode.LeftShift)) m_Move *= 0.5f;

            // pass all parameters to the character control script
            m_Character.Move(m_Move, crouch, m_Jump);
            // Jump is one-shot: it is cleared after each physics step, so one request triggers one
            // jump.
            m_Jump = false;
        }
        public void Attack(bool attack)
        {
            anim.SetBool("attack", attack);
           // Keeps the same value as the animator's "attack" flag.
           AttackState = attack;
           // Attacking runs the recorded target's attack, which untags it so that the ray lets it go.
           if (attack && AttackingObject) AttackingObject.GetComponent<EnemyAIBasic>().AttackByPlayer();
        }
        void RayCasting()
        {
            // Only hits within 0.6 units along RayCastPosition's forward, on mask_ layers, count.
            // On a miss the button and target keep their last state.
            if (Physics.Raycast(RayCastPosition.transform.position, RayCastPosition.transform.forward, out hit, 0.6f, mask_))
            {
                // A "soldier" hit shows the attack button and records the target. Any other hit
                // hides the button and clears the target.
                if (hit.collider.gameObject.tag.Equals("soldier"))
                {
                    Debug.Log("okk"+hit.collider.name);
                    AttackButton.SetActive(true);
                    AttackingObject = hit.collider.gameObject;
                }
                else
                {
                    AttackButton.SetActive(false);
                    AttackingObject = null;
                }

            }


            Debug.DrawRay(RayCastPosition.transform.position, RayCastPosition.transform.forward*0.6f, Color.red);
        }
    }
}
