/*
 * Fades particle materials with the nearest parent CanvasGroup. Start records each renderer
 * material's _TintColor once. Update runs only when the group alpha differs from the last applied
 * value, and then sets each material's tint alpha to its start alpha times the group alpha.
 * Nothing happens later if Start found no renderer, no material or no CanvasGroup.
 */
using System.Collections.Generic;
using UnityEngine;
using XLua;

/// <summary>
/// 通过 Animator 控制 ParticleSystem 特效的材质 TintColor 强度渐变动画
/// </summary>
[ReflectionUse]
public class UGUIAnimatorHelper4ParticleSystem : MonoBehaviour
{
    private CanvasGroup m_ParentCanvasGroup;
    ParticleSystemRenderer m_ParticleSystemRender;
    List<Color> m_StartColors;
    /// <summary>
    /// -1 lies outside a CanvasGroup's 0–1 alpha, so the first Update always applies the fade.
    /// </summary>
    private float m_LastCanvasAlpha = -1;

    void Start()
    {
        m_ParticleSystemRender = transform.GetComponent<ParticleSystemRenderer>();
        if (m_ParticleSystemRender != null && m_ParticleSystemRender.material != null)
        {
            m_StartColors = new List<Color>();

            for (int i = 0; i < m_ParticleSystemRender.materials.Length; i++)
            {
                var mat = m_ParticleSystemRender.materials[i];
                Color startColor = mat.GetColor("_TintColor");
                m_StartColors.Add(startColor);
            }

            m_ParentCanvasGroup = transform.GetComponentInParent<CanvasGroup>();
        }
    }

    // Update is called once per frame
    void Update()
    {
        if (m_ParentCanvasGroup == null || m_ParticleSystemRender == null || m_StartColors == null)
            return;

        if (m_ParentCanvasGroup.alpha == m_LastCanvasAlpha)
        {
            return;
        }

        m_LastCanvasAlpha = m_ParentCanvasGroup.alpha;

        for (int i= 0; i < m_ParticleSystemRender.materials.Length; i++)
        {
            var mat = m_ParticleSystemRender.materials[i];

            Color newColor = mat.GetColor("_TintColor");
            // Only alpha changes, always scaled from the recorded start value rather than the
            // current one. Example: start 0.8 with group alpha 0.5 gives 0.4.
            newColor.a = m_StartColors[i].a * m_LastCanvasAlpha;
            mat.SetColor("_TintColor", newColor);
        }
    }

    void OnDestroy()
    {
        m_ParentCanvasGroup = null;
        m_ParticleSystemRender = null;
    }
}
