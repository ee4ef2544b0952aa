/*
 * Holds two serialized string arrays and has no behaviour of its own.
 */
using UnityEngine;
namespace BRASABEX.Engine
{
    public class CSlotInfo : MonoBehaviour
    {
        public string[] m_SlotName;
        public string[] m_TransformName;
    }

}
