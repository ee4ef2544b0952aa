/*
 * Plays an entry effect for a list item: its CanvasGroup fades from 0 to 1. When ContentPanel is
 * set and AnimatorMoveChange is positive, the panel also slides up from below ContentPanelStartPos
 * back to it. Both DOTween tweens share one delay and one ease. The delay comes from a custom
 * value if one is set, and otherwise from the item index, grouped and staggered. Items with an
 * index above MaxAnimatorIndex skip the tweens and go straight to the end state, and each tween
 * kills itself on completion while OnDestroy kills any still running.
 */
using UnityEngine;
using UnityEngine.Video;
using DG.Tweening;
using UnityEngine.UI;
using XLua;


// 循环列表 Item 入场渐入移入动画控制器
[ReflectionUse]
[RequireComponent(typeof(CanvasGroup))]
public class UGUIListItemAnimatorController : MonoBehaviour
{
    // 动画起始延迟 (ms)
    public int StartDelay = 33;
    // 单个间隔延迟 (ms)
    public int DelayPerItem = 100;
    // 动画持续时间 (ms)
    public int AnimatorTime = 250;
    // 统一延迟组数
    public int AnimatorGroupNum = 1;
    /// <summary>
    /// 最大执行动画的下标
    /// 大于该下标不执行动画,直接设成结束状态
    /// </summary>
    public int MaxAnimatorIndex;
    /// <summary>
    /// 动画执行变化的偏移量
    /// 默认向上移动这么多
    /// 0 代表不执行位移动画
    /// </summary>
    public int AnimatorMoveChange = 10;
    /// <summary>
    /// 需要执行位移动画的panel
    /// </summary>
    public GameObject ContentPanel;

    private CanvasGroup m_CanvasGroup;
    private int m_AnimatorIndex;
    private Tweener m_AlphaAnimatorTweener;
    private Tweener m_MoveAnimatorTweener;
    // 自定义延迟
    private bool m_CustomDelay = false;
    private float m_CustomDelayTime = 0f;

    //动画开始位置
    public Vector3 ContentPanelStartPos;
    void Awake()
    {
        m_CanvasGroup = gameObject.GetComponent<CanvasGroup>();
    }

    void OnDestroy()
    {
        m_CanvasGroup = null;
        if (m_AlphaAnimatorTweener != null)
        {
            StopAndKillAlphaAnimator();
        }
        if (m_MoveAnimatorTweener != null)
        {
            StopAndKillMoveAnimator();
        }
    }

    /// <summary>
    /// In edit mode only, records the panel's current local position as the rest position that the
    /// slide ends at and that skipped items are restored to.
    /// </summary>
    protected void OnValidate()
    {
        //运行中生成的预设执行此函数报错
        if (Application.isPlaying == true)
            return;
        if (ContentPanel == null)
        {
            return;
        }
        ContentPanelStartPos = ContentPanel.transform.localPosition;

    }


    // 开始执行动画
    public void StartAnimator(int animatorIndex)
    {
        m_AnimatorIndex = animatorIndex;
        // MaxAnimatorIndex has no initializer, so unless it is set in the inspector only index 0
        // and below animate.
        if (m_AnimatorIndex > MaxAnimatorIndex)
        {
            StopAndKillAlphaAnimator();
            StopAndKillMoveAnimator();
            m_CanvasGroup.alpha = 1;
            if (ContentPanel != null)
                ContentPanel.transform.localPosition = ContentPanelStartPos;
            return;
        }
        // 停止之前的
        if (m_AlphaAnimatorTweener != null)
        {
            StopAndKillAlphaAnimator();
        }
        if (m_MoveAnimatorTweener != null)
        {
            StopAndKillMoveAnimator();
        }
        var baseDelay = GetEffectDelay();
        // Alpha is zeroed before the tween so the item stays hidden during the delay; AnimatorTime
        // is in milliseconds, so 250 gives 0.25 s.
        m_CanvasGroup.alpha = 0;
        Ease ease = Ease.InOutSine;
        m_AlphaAnimatorTweener = m_CanvasGroup.DOFade(1, AnimatorTime / 1000.0f);
        m_AlphaAnimatorTweener.SetAutoKill(true);
        m_AlphaAnimatorTweener.SetLoops(1);
        m_AlphaAnimatorTweener.SetDelay(baseDelay);
        m_AlphaAnimatorTweener.SetEase(ease);
        m_AlphaAnimatorTweener.OnComplete(OnAlphaAnimatorCompleted);
        m_AlphaAnimatorTweener.Play();
        //0不执行位移动画
        if (ContentPanel == null || AnimatorMoveChange <= 0)
            return;
        // The panel starts one offset lower and then tweens up to the rest position, e.g. a start
        // y of 0 with a change of 10 begins at -10.
        ContentPanel.transform.localPosition = new Vector3(ContentPanelStartPos.x, ContentPanelStartPos.y - AnimatorMoveChange, ContentPanelStartPos.z);
        m_MoveAnimatorTweener = ContentPanel.transform.DOLocalMove(ContentPanelStartPos, AnimatorTime / 1000.0f);
        m_MoveAnimatorTweener.SetAutoKill(true);
        m_MoveAnimatorTweener.SetLoops(1);
        m_MoveAnimatorTweener.SetDelay(baseDelay);
        m_MoveAnimatorTweener.SetEase(ease);
        m_MoveAnimatorTweener.OnComplete(OnMoveAnimatorCompleted);
        m_MoveAnimatorTweener.Play();
    }

    float GetEffectDelay()
    {
        if (m_CustomDelay)
        {
            return m_CustomDelayTime;
        }
        // m_AnimatorIndex / AnimatorGroupNum is integer division, so AnimatorGroupNum must be
        // nonzero. For example, index 5, group 2, DelayPerItem 100 and StartDelay 33 give
        // (2*100+33)/1000 = 0.233 s, and negative results clamp to 0.
        return Mathf.Max(0, (Mathf.Floor(m_AnimatorIndex / AnimatorGroupNum) * DelayPerItem + StartDelay) / 1000.0f);
    }

    void OnAlphaAnimatorCompleted()
    {
        StopAndKillAlphaAnimator();
    }

    void StopAndKillAlphaAnimator()
    {
        if (m_AlphaAnimatorTweener != null)
        {
            // Kill(false) stops the tween without jumping to its end value, leaving the target
            // where it is.
            m_AlphaAnimatorTweener.Kill(false);
            m_AlphaAnimatorTweener = null;
        }
    }

    void OnMoveAnimatorCompleted()
    {
        StopAndKillMoveAnimator();
    }

    void StopAndKillMoveAnimator()
    {
        if (m_MoveAnimatorTweener != null)
        {
            m_MoveAnimatorTweener.Kill(false);
            m_MoveAnimatorTweener = null;
        }
    }

    /// <summary>
    /// The value is used directly as seconds, without clamping, and replaces the index-based delay
    /// until ResetCustomDelayTime is called.
    /// </summary>
    public void SetCustomDelayTime(float delayTime)
    {
        m_CustomDelay = true;
        m_CustomDelayTime = delayTime;
    }
    public void ResetCustomDelayTime()
    {
        m_CustomDelay = false;
    }
}
