/*
 * Keeps an object turned towards a camera, like a billboard; UIManager returns it to Lua.
 */
using UnityEngine;

public class FaceToCameraHelper : MonoBehaviour
{
}
