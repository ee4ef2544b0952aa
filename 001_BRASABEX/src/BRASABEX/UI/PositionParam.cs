/*
 * Holds x, y and z floats, each starting as NaN, not zero.
 */
using UnityEngine;

namespace BRASABEX.UI
{
    class PositionParam
    {
        public float x = float.NaN;
        public float y = float.NaN;
        public float z = float.NaN;
    }
}
