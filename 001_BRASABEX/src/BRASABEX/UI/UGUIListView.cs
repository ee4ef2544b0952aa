/*
 * A plain (not recycled) list that UIManager returns to Lua.
 */
using UnityEngine;

namespace BRASABEX.UI
{
    public class UGUIListView : MonoBehaviour
    {
    }
}
