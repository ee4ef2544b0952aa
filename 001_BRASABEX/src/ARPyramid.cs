/*
 * The pyramid model shown in the AR view; UIManager finds it for Lua.
 */
using UnityEngine;

public class ARPyramid : MonoBehaviour
{
}
