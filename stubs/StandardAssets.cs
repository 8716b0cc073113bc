// Stand-in for FPSInputController and FPSController, the first-person player controller of Unity's standard assets: the game only switches them off.
using UnityEngine;

/// <summary>
/// Empty, unlike the standard asset, which turns input into the player's movement.
/// </summary>
public class FPSInputController : MonoBehaviour
{
}

public class FPSController : MonoBehaviour
{
}
