/*
 * Put beside an Animator on a pooled effect: each time the object is enabled again, the animator's
 * current state starts over from its first frame (or, for an unnamed state, from the default state).
 */
using UnityEngine;

public class AutoRestartAnimator : MonoBehaviour
{
    private Animator m_Animator;

    void OnEnable()
    {
        if (m_Animator == null)
        {
            m_Animator = GetComponent<Animator>();
        }
        if (m_Animator == null || m_Animator.runtimeAnimatorController == null)
        {
            return;
        }
        AnimatorStateInfo info = m_Animator.GetCurrentAnimatorStateInfo(0);
        foreach (AnimationClip clip in m_Animator.runtimeAnimatorController.animationClips)
        {
            if (clip != null && info.IsName(clip.name))
            {
                m_Animator.Play(clip.name, 0, 0f);
                return;
            }
        }
        m_Animator.Rebind();
    }
}
