/*
 * Insets this RectTransform horizontally once, in Awake. When NativeUtility.DetectDeviceWithNotch
 * returns true, the left and right edges move inward by adaptPixel, and the vertical offsets are
 * reset to zero.
 */
using UnityEngine;

namespace BRASABEX.UI
{
    [AddComponentMenu("UI/Transform Adapter For iPhoneX")]
    public class TransformAdapterForX : MonoBehaviour
    {
        public float adaptPixel = 100;
        protected virtual void Awake()
        {
            RectTransform goRect = gameObject.transform.GetComponent<RectTransform>();
            if (goRect == null)
            {
                return;
            }

            if (NativeUtility.DetectDeviceWithNotch())
            {
                goRect.offsetMin = new Vector2(adaptPixel, 0);
                goRect.offsetMax = new Vector2(-adaptPixel, 0);
            }
        }
    }
}
