// Stand-in for the Standard Assets third-person character (outside code): walks its object along the move
// it is given and shows the crouch on its Animator.
using UnityEngine;

namespace UnityStandardAssets.Characters.ThirdPerson
{
    public class ThirdPersonCharacter : MonoBehaviour
    {
        public const float WalkSpeed = 1f; // units a second at full stick

        public void Move(Vector3 move, bool crouch, bool jump)
        {
            transform.position += move * (WalkSpeed * Time.deltaTime);
            var animator = GetComponent<Animator>();
            if (animator) animator.SetBool("Crouch", crouch);
        }
    }
}
