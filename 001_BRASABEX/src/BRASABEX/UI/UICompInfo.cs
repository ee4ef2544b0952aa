/*
 * A nested component prefab being loaded for Lua: its unique id, its type and the parent it goes under.
 */
using UnityEngine;

namespace BRASABEX.UI
{
    public class UICompInfo
    {
        public int m_UniqueId;
        public int m_CompTypeId;
        public Transform m_Parent;
    }
}
