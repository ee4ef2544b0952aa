/*
 * Moves an object along a Bezier curve; UIManager returns it to Lua.
 */
using UnityEngine;

public class CustomBezierMove : MonoBehaviour
{
}
