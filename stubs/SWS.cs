// Stand-in for the Simple Waypoint System's walker and its animator link (outside code).
using UnityEngine;

namespace SWS
{
    public class splineMove : MonoBehaviour
    {
        public bool paused;
        public void Pause() => paused = true;
    }

    public class MoveAnimator : MonoBehaviour { }
}
