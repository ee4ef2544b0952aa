/*
 * A scratch card that the player rubs away; UIManager returns it to Lua.
 */
using UnityEngine;

namespace BRASABEX.UI
{
    public class UIEraserTexture : MonoBehaviour
    {
    }
}
