using System;

namespace CnControls
{
    //This enum is used to describe the axis of movement for control dragging.
    [Flags]
    public enum ControlMovementDirection
    {
        Horizontal = 0x0001,
        Vertical = 0x0002,
        /// <summary>
        /// These are bit flags: Both equals 3 and passes a test for either axis.
        /// </summary>
        Both = Horizontal | Vertical
    }
}
