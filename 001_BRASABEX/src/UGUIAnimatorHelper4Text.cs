/*
 * Scales the alpha of this object's Outline and Shadow effects with ParentCanvasGroup, which must
 * be assigned from outside. Awake records every effect's original alpha. Update recomputes a
 * per-effect factor only when the group alpha changes, and multiplies each original alpha by it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 通过 Animator 控制文本 Text 的 Outline 和 Shadow 效果强度变化动画
/// </summary>
[ReflectionUse]
public class UGUIAnimatorHelper4Text : MonoBehaviour
{
    public CanvasGroup ParentCanvasGroup;
    private List<Outline> m_OutlineList;
    private List<float> m_OutlineRawAlphaList;
    private List<Shadow> m_ShadowList;
    private List<float> m_ShadowRawAlphaList;
    /// <summary>
    /// -1 is outside the 0–1 alpha range, so the first Update after assignment always applies.
    /// </summary>
    private float m_LastCanvasAlpha = -1;

    private void Awake()
    {
        m_OutlineList = new List<Outline>();
        transform.GetComponents<Outline>(m_OutlineList);
        m_OutlineRawAlphaList = new List<float>();
        for (int i = 0; i < m_OutlineList.Count; i++)
        {
            var item = m_OutlineList[i];
            m_OutlineRawAlphaList.Add(item.effectColor.a);
        }

        m_ShadowList = new List<Shadow>();
        transform.GetComponents<Shadow>(m_ShadowList);
        // Outline derives from Shadow, so GetComponents<Shadow> also returns outlines. Removing
        // them keeps the two lists disjoint, and each effect is scaled once.
        m_ShadowList.RemoveAll(s => s is Outline);
        m_ShadowRawAlphaList = new List<float>();
        for (int i = 0; i < m_ShadowList.Count; i++)
        {
            var item = m_ShadowList[i];
            m_ShadowRawAlphaList.Add(item.effectColor.a);
        }
    }
    private void Update()
    {
        if (ParentCanvasGroup == null)
            return;

        // With no effects, there is nothing to scale and the alpha is not recorded.
        if (m_OutlineList.Count <= 0 && m_ShadowList.Count <= 0)
            return;

        if (ParentCanvasGroup.alpha == m_LastCanvasAlpha)
        {
            return;
        }

        m_LastCanvasAlpha = ParentCanvasGroup.alpha;

        // The factor f solves 1-(1-f)^(2n) = alpha, where n is the outline count, so that 2n
        // overlapping layers build up to the group alpha. Example: alpha 0.75 with one Outline
        // gives f = 1 - 0.25^(1/2) = 0.5.
        float changeAlpha = 1f - Mathf.Pow((1f - m_LastCanvasAlpha), 1f / (m_OutlineList.Count * 2));
        //倍数的家那家，多个相同的颜色Shadow会叠加

        for (int i = 0; i< m_OutlineList.Count; i++)
        {
            var item = m_OutlineList[i];
            var alpha = m_OutlineRawAlphaList[i];
            if (item != null)
            {
                Color changeColor = item.effectColor;
                changeColor.a = alpha * changeAlpha;
                item.effectColor = changeColor;
            }
        }

        // Same formula, with n now the count of plain shadows.
        changeAlpha = 1f - Mathf.Pow((1f - m_LastCanvasAlpha), 1f / (m_ShadowList.Count * 2));
        //倍数的家那家，多个相同的颜色Shadow会叠加

        for (int i = 0; i < m_ShadowList.Count; i++)
        {
            var item = m_ShadowList[i];
            var alpha = m_ShadowRawAlphaList[i];
            if (item != null)
            {
                Color changeColor = item.effectColor;
                changeColor.a = alpha * changeAlpha;
                item.effectColor = changeColor;
            }
        }
    }

    private void OnDestroy()
    {
        ParentCanvasGroup = null;
        m_OutlineList = null;
        m_OutlineRawAlphaList = null;
        m_ShadowList = null;
        m_ShadowRawAlphaList = null;
    }

}
