/*
 * Keeps registered TabButtons mutually exclusive and plays staggered entrance effects over them.
 * Buttons add and remove themselves through RegisterToggle and UnregisterToggle, and
 * NotifyToggleOn switches every other member off. BeginToggleItemMoveFx takes a snapshot of
 * resting positions in sibling order through FindTabButtonChild, then slides each tab in from the
 * right with a growing delay. BeginToggleItemAlphaFx fades each tab in through a CanvasGroup. The
 * running tweeners are kept so a restart or OnDestroy can kill them first.
 */
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using BRASABEX.UI;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Pairs a tab's RectTransform with its resting local position; move tweens return to that
    /// position.
    /// </summary>
    public class TabRectMoveData
    {
        public Vector3 rectPos;
        public RectTransform rect;
        public TabRectMoveData()
        {

        }
    }

    /// <summary>
    /// Pairs a tab's RectTransform with the CanvasGroup that the alpha effect fades.
    /// </summary>
    public class TabRectAlphaData
    {
        public CanvasGroup canvasGroup;
        public RectTransform rect;
        public TabRectAlphaData()
        {

        }
    }

    [AddComponentMenu("UI/TabButton Group"), DisallowMultipleComponent]
    public class TabButtonGroup : UIBehaviour
    {
        [SerializeField]
        private bool m_AllowSwitchOff = false;

        public float switchInterver = 1f;
        /// <summary>
        /// ItemMoveTime is each slide's duration; ItemSwitchTime is the extra delay per position.
        /// Example: with 0.1, the third tab (index 2) starts after 0.2.
        /// </summary>
        public float ItemMoveTime = 0.15f;
        public float ItemSwitchTime = 0.1f;

        /// <summary>
        /// ItemAlphaTime and ItemAlphaSwitchTime play the same duration and stagger roles for the
        /// fade effect.
        /// </summary>
        public float ItemAlphaTime = 0.15f;
        public float ItemAlphaSwitchTime = 0.1f;

        /// <summary>
        /// RegisterToggle refuses this button, so the template never joins m_TabButtons.
        /// </summary>
        public TabButton TemplateTabButton;

        public GradientType gradientType;
        private List<TabButton> m_TabButtons = new List<TabButton>();
        private List<TabRectMoveData> m_TabMoveRects = new List<TabRectMoveData>();
        private List<TabRectAlphaData> m_TabAlphaRects = new List<TabRectAlphaData>();

        public Ease moveEase;

        private List<Tweener> moveTweeners = new List<Tweener>();
        private List<Tweener> alphaTweeners = new List<Tweener>();

        protected TabButtonGroup()
        { }

        public bool allowSwitchOff
        {
            get { return m_AllowSwitchOff; }
            set { m_AllowSwitchOff = value; }
        }

        public void SetPivot(RectTransform rectTransform, Vector2 pivot)
        {
            // Moves the pivot without moving the rect. The pivot change is scaled by rect size and
            // localScale, rotated, and subtracted from localPosition. Example: width 200 and pivot
            // x from 0 to 0.5 gives a delta x of -100, so localPosition.x grows by 100.
            var sizeDelta = rectTransform.pivot - pivot;
            Vector3 deltaPosition = sizeDelta;
            deltaPosition.Scale(rectTransform.rect.size);
            deltaPosition.Scale(rectTransform.localScale);
            deltaPosition = rectTransform.rotation * deltaPosition;

            rectTransform.pivot = pivot;
            rectTransform.localPosition -= deltaPosition;
        }

        public void FindTabButtonChild()
        {
            var rectTransform = gameObject.GetComponent<RectTransform>();
            if (rectTransform == null)
            {
                Debug.LogError("````````````no rectTransform in BeginToggleItemMoveFx");
                return;
            }

            // Forces layout first, so the captured positions are the final laid-out ones.
            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);

            m_TabMoveRects = new List<TabRectMoveData>();
            var gridLayoutGo = transform.GetComponent<RectTransform>();
            SetPivot(gridLayoutGo, new Vector2(0.5f, 0.5f));

            for (int i = 0; i < m_TabButtons.Count; i++)
            {
                var rect = m_TabButtons[i].GetComponent<RectTransform>();
                // The position is saved and restored so localPosition stays the same after anchors
                // and pivot are reset to the center.
                Vector3 backUpPos = rect.localPosition;
                rect.anchorMax = new Vector2(0.5f, 0.5f);
                rect.anchorMin = new Vector2(0.5f, 0.5f);
                rect.pivot = new Vector2(0.5f, 0.5f);
                rect.localPosition = backUpPos;


                var mRectTran = new TabRectMoveData();
                mRectTran.rectPos = rect.localPosition;
                mRectTran.rect = rect;
                m_TabMoveRects.Add(mRectTran);
            }

            // Selection sort by sibling index, so list order, and with it each tab's delay,
            // follows the hierarchy order.
            for (int i = 0; i < m_TabMoveRects.Count; i++)
            {
                var index = m_TabMoveRects[i].rect.GetSiblingIndex();
                var ixx = i;
                for (var j = i + 1; j < m_TabMoveRects.Count; ++j)
                {
                    if (index > m_TabMoveRects[j].rect.GetSiblingIndex())
                    {
                        index = m_TabMoveRects[j].rect.GetSiblingIndex();
                        ixx = j;
                    }
                }

                var tmpData = m_TabMoveRects[ixx];
                m_TabMoveRects[ixx] = m_TabMoveRects[i];
                m_TabMoveRects[i] = tmpData;
            }
        }

        public void BeginToggleItemMoveFx()
        {

            // The snapshot is reused unless it is empty or holds a rect that no registered button
            // owns; in those cases it is rebuilt.
            if (m_TabMoveRects.Count != 0)
            {
                for (int i = 0; i < m_TabMoveRects.Count; i++)
                {
                    bool exit = false;
                    for (int j = 0; j < m_TabButtons.Count; j++)
                    {
                        var rectTransform = m_TabButtons[j].GetComponent<RectTransform>();
                        if (rectTransform == null)
                        {
                            // A button without a RectTransform stops the whole effect before any
                            // tween starts.
                            return;
                        }

                        if (m_TabMoveRects[i].rect == rectTransform)
                        {
                            exit = true;
                            break;
                        }
                    }

                    if (!exit)
                    {
                        FindTabButtonChild();
                        break;
                    }
                }
            }
            else
            {
                FindTabButtonChild();
            }


            // Earlier slides are killed first, so a restarted effect does not compete with tweens
            // still running.
            for (int i = 0; i < moveTweeners.Count; i++)
            {
                BRASABEX.UI.UIManager.Unity_KillTweener(moveTweeners[i], false);
            }
            moveTweeners = new List<Tweener>();
            for (int i = 0; i < m_TabMoveRects.Count; i++)
            {
                TabRectMoveData data = m_TabMoveRects[i];
                // The start offset is each tab's own sizeDelta.x. Example: width 120 and rest
                // (0,0) means the tab starts at (120,0) and tweens back to (0,0).
                float parentWidth = data.rect.sizeDelta.x;
                data.rect.localPosition = data.rectPos + parentWidth * Vector3.right;
                var temp = BRASABEX.UI.UIManager.Unity_DoTweenMoveWithDelay(data.rect, data.rectPos + new Vector3(parentWidth, 0, 0), data.rectPos, ItemMoveTime, i * ItemSwitchTime, null, moveEase, 1, true, true);
                moveTweeners.Add(temp);
            }
			
        }

        public void BeginToggleItemAlphaFx()
        {
            var rectTransform = gameObject.GetComponent<RectTransform>();
            if (rectTransform == null)
            {
                Debug.LogError("````````````no rectTransform in BeginToggleItemMoveFx");
                return;
            }

            LayoutRebuilder.ForceRebuildLayoutImmediate(rectTransform);

            // Unlike the move effect, the fade rebuilds its list from the current buttons on every
            // call.
            m_TabAlphaRects = new List<TabRectAlphaData>();

            for (int i = 0; i < m_TabButtons.Count; i++)
            {
                var rect = m_TabButtons[i].GetComponent<RectTransform>();
                var canvasGroup = m_TabButtons[i].GetComponent<CanvasGroup>();
                if (canvasGroup == null)
                {
                    // A CanvasGroup is added where missing and stays on the button afterwards.
                    canvasGroup = m_TabButtons[i].gameObject.AddComponent<CanvasGroup>();
                }


                var mRectTran = new TabRectAlphaData();
                mRectTran.rect = rect;
                mRectTran.canvasGroup = canvasGroup;
                m_TabAlphaRects.Add(mRectTran);
            }

            for (int i = 0; i < m_TabAlphaRects.Count; i++)
            {
                var index = m_TabAlphaRects[i].rect.GetSiblingIndex();
                var ixx = i;
                for (var j = i + 1; j < m_TabAlphaRects.Count; ++j)
                {
                    if (index > m_TabAlphaRects[j].rect.GetSiblingIndex())
                    {
                        index = m_TabAlphaRects[j].rect.GetSiblingIndex();
                        ixx = j;
                    }
                }

                var tmpData = m_TabAlphaRects[ixx];
                m_TabAlphaRects[ixx] = m_TabAlphaRects[i];
                m_TabAlphaRects[i] = tmpData;
            }

            for (int i = 0; i < alphaTweeners.Count; i++)
            {
                BRASABEX.UI.UIManager.Unity_KillTweener(alphaTweeners[i], false);
            }
            alphaTweeners = new List<Tweener>();
            for (int i = 0; i < m_TabAlphaRects.Count; i++)
            {
                var data = m_TabAlphaRects[i];
                // Alpha is zeroed at once, so tabs waiting out their delay stay hidden until their
                // fade starts.
                m_TabAlphaRects[i].canvasGroup.alpha = 0f;
                var temp = BRASABEX.UI.UIManager.Unity_DoTweenFadeWithDelay(data.canvasGroup, 0f, 1f, ItemAlphaTime, i * ItemAlphaSwitchTime, Ease.Linear, 1, true, true);
                alphaTweeners.Add(temp);
            }
        }

        private void ValidateTabButtonIsInGroup(TabButton tabButton)
        {
            // Throws ArgumentException for null or for a button that is not registered here.
            if (tabButton == null || !m_TabButtons.Contains(tabButton))
                throw new System.ArgumentException(string.Format("TabButton {0} is not part of TabButtonGroup {1}", new object[] { tabButton, this }));
        }

        public void NotifyToggleOn(TabButton tabButton)
        {
            ValidateTabButtonIsInGroup(tabButton);

            // disable all toggles in the group
            for (var i = 0; i < m_TabButtons.Count; i++)
            {
                if (m_TabButtons[i] == tabButton)
                    continue;

                // Uses the isOn setter, so each button refreshes its objects and fires
                // onValueChanged. The notifying button is already on, so AnyTogglesOn is true
                // inside each Set(false) and no button is forced back on.
                m_TabButtons[i].isOn = false;
            }
        }

        public void UnregisterToggle(TabButton tabButton)
        {
            if (m_TabButtons.Contains(tabButton))
            {
                m_TabButtons.Remove(tabButton);
            }
        }

        public void RegisterToggle(TabButton tabButton)
        {
            // needAdd is false only for TemplateTabButton.
            bool needAdd = TemplateTabButton != null ? TemplateTabButton != tabButton : true;
            if (!m_TabButtons.Contains(tabButton) && needAdd)
            {
                m_TabButtons.Add(tabButton);
            }
        }

        public bool AnyTogglesOn()
        {
            // True when at least one registered button is on.
            return m_TabButtons.Find(x => x.isOn) != null;
        }

        public IEnumerable<TabButton> ActiveToggles()
        {
            // Lazily filtered, so the result reflects states at the time it is enumerated.
            return m_TabButtons.Where(x => x.isOn);
        }

        public void SetAllTogglesOff()
        {
            // Switch-off is allowed temporarily, so Set(false) cannot force the last on button
            // back on; the old setting is restored afterwards.
            bool oldAllowSwitchOff = m_AllowSwitchOff;
            m_AllowSwitchOff = true;

            for (var i = 0; i < m_TabButtons.Count; i++)
                m_TabButtons[i].isOn = false;

            m_AllowSwitchOff = oldAllowSwitchOff;
        }

        protected override void OnDestroy()
        {
            // Kills every stored slide and fade tween when the group is destroyed.
            for (int i = 0; i < moveTweeners.Count; i++)
            {
                if (moveTweeners[i] != null)
                {
                    BRASABEX.UI.UIManager.Unity_KillTweener(moveTweeners[i], false);
                }
            }
            moveTweeners = new List<Tweener>();

            for (int i = 0; i < alphaTweeners.Count; i++)
            {
                if (alphaTweeners[i] != null)
                {
                    BRASABEX.UI.UIManager.Unity_KillTweener(alphaTweeners[i], false);
                }
            }
            alphaTweeners = new List<Tweener>();
        }

    }
}
