/*
 * A scratch card: the RawImage on its object shows a cover that the player rubs away with the
 * pointer. It reports the share uncovered, and raises onEraseFinished once that share reaches
 * finishPercent.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    public class UIEraserTexture : MonoBehaviour, IPointerDownHandler, IDragHandler
    {
        public int brushRadius = 20;
        public int textureSize = 256;
        public float finishPercent = 0.6f;
        public UnityEvent onEraseFinished = new UnityEvent();

        private Texture2D m_Cover;
        private int m_Erased;
        private bool m_Finished;

        public void ResetCover(Color color)
        {
            RawImage raw = GetComponent<RawImage>();
            m_Cover = new Texture2D(textureSize, textureSize);
            Color[] pixels = new Color[textureSize * textureSize];
            for (int i = 0; i < pixels.Length; ++i)
            {
                pixels[i] = color;
            }
            m_Cover.SetPixels(pixels);
            m_Cover.Apply();
            m_Erased = 0;
            m_Finished = false;
            if (raw != null)
            {
                raw.texture = m_Cover;
            }
        }

        public float GetErasedPercent()
        {
            return m_Cover == null ? 0f : (float)m_Erased / (m_Cover.width * m_Cover.height);
        }

        public void OnPointerDown(PointerEventData eventData)
        {
            Erase(eventData.position, eventData.pressEventCamera);
        }

        public void OnDrag(PointerEventData eventData)
        {
            Erase(eventData.position, eventData.pressEventCamera);
        }

        private void Erase(Vector2 screenPos, Camera cam)
        {
            if (m_Cover == null)
            {
                ResetCover(Color.gray);
            }
            RectTransform rt = (RectTransform)transform;
            Vector2 local;
            if (!RectTransformUtility.ScreenPointToLocalPointInRectangle(rt, screenPos, cam, out local))
            {
                return;
            }
            Rect rect = rt.rect;
            if (rect.width <= 0f || rect.height <= 0f)
            {
                return;
            }
            int cx = (int)((local.x - rect.xMin) / rect.width * m_Cover.width);
            int cy = (int)((local.y - rect.yMin) / rect.height * m_Cover.height);
            int rx = Mathf.Max(1, (int)(brushRadius * m_Cover.width / rect.width));
            for (int y = Mathf.Max(0, cy - rx); y <= Mathf.Min(m_Cover.height - 1, cy + rx); ++y)
            {
                for (int x = Mathf.Max(0, cx - rx); x <= Mathf.Min(m_Cover.width - 1, cx + rx); ++x)
                {
                    if ((x - cx) * (x - cx) + (y - cy) * (y - cy) <= rx * rx && m_Cover.GetPixel(x, y).a > 0f)
                    {
                        m_Cover.SetPixel(x, y, Color.clear);
                        m_Erased++;
                    }
                }
            }
            m_Cover.Apply();
            if (!m_Finished && GetErasedPercent() >= finishPercent)
            {
                m_Finished = true;
                onEraseFinished.Invoke();
            }
        }
    }
}
