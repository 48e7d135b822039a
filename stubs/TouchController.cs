// Stand-in for the touch-input plug-in on the object CF-FPP: the game only switches it off and on.
using UnityEngine;

public class TouchController : MonoBehaviour
{
}
