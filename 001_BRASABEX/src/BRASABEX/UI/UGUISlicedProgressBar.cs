/*
 * A progress bar drawn by a sliced image: the image keeps its authored height and its width follows
 * Progress (0..1) as a share of the authored width, so the sliced ends stay unstretched.
 */
using UnityEngine;

namespace BRASABEX.UI
{
    public class UGUISlicedProgressBar : MonoBehaviour
    {
        private float m_FullWidth = -1f;
        private float m_Progress = 1f;

        public float Progress
        {
            get { return m_Progress; }
            set
            {
                RectTransform rt = (RectTransform)transform;
                if (m_FullWidth < 0f)
                {
                    m_FullWidth = rt.sizeDelta.x;
                }
                m_Progress = Mathf.Clamp01(value);
                rt.sizeDelta = new Vector2(m_FullWidth * m_Progress, rt.sizeDelta.y);
            }
        }
    }
}
