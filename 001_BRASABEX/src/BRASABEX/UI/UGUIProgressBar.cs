/*
 * A progress bar that UIManager returns to Lua.
 */
using UnityEngine;

namespace BRASABEX.UI
{
    public class UGUIProgressBar : MonoBehaviour
    {
    }
}
