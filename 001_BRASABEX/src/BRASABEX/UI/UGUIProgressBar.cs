/*
 * A progress bar drawn by a filled image: Progress (0..1) is the image's fill amount, and an
 * optional text shows it as a percentage.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BRASABEX.UI
{
    public class UGUIProgressBar : MonoBehaviour
    {
        public Image m_FillImage;
        public Text m_PercentText;

        private float m_Progress;

        public float Progress
        {
            get { return m_Progress; }
            set
            {
                m_Progress = Mathf.Clamp01(value);
                if (m_FillImage == null)
                {
                    m_FillImage = GetComponent<Image>();
                }
                if (m_FillImage != null)
                {
                    m_FillImage.fillAmount = m_Progress;
                }
                if (m_PercentText != null)
                {
                    m_PercentText.text = Mathf.RoundToInt(m_Progress * 100f) + "%";
                }
            }
        }
    }
}
