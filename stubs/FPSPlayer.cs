// Stand-in for the FPS kit's player (outside code): holds the player's hit points.
using UnityEngine;

public class FPSPlayer : MonoBehaviour
{
    public float hitPoints;
}
