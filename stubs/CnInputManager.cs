// Stand-in for the CnControls on-screen joystick (outside code): hands on the engine stand-in's input axis.
using UnityEngine;

namespace CnControls
{
    public static class CnInputManager
    {
        public static float GetAxis(string axisName) => Input.GetAxis(axisName);
    }
}
