// Stand-in for the Standard Assets camera wall-clip guard (outside code): a behaviour switched on and off.
using UnityEngine;

namespace UnityStandardAssets.Cameras
{
    public class ProtectCameraFromWallClip : MonoBehaviour { }
}
