/*
 * Inspector-set category and index for tagging a UI object; it has no behavior of its own.
 */
using UnityEngine;
using XLua;
using BRASABEX.UI;


namespace UNO
{
    public class UIIdentifier : MonoBehaviour
    {
        public UICategory _category;
        public int _index;
    }
}
