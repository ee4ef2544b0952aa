/*
 * Lets callers attach callbacks to an Animator's clips by adding animation events that Unity later
 * calls by method name on this object. AddEndEvent stores a callback keyed by clip name in
 * OnEndCbDic and adds one event at the clip's end whose string parameter carries that name, so
 * OnAnimationEnd can find the callback again. RegisterEvent fills OnEventCbDic for
 * OnAnimatorEvent. Awake must run before AddEndEvent, since clip lookup needs mAnimator.
 */
using System.Collections.Generic;
using UnityEngine.Events;
using UnityEngine;

public class AutoAnimator : MonoBehaviour
{
    public Animator mAnimator;
    public Dictionary<string, UnityAction> OnEndCbDic;
    public Dictionary<string, UnityAction> OnEventCbDic;
    private void Awake()
    {
        // This replaces any Animator assigned in the inspector with the one on this GameObject, or
        // null if there is none.
        mAnimator = GetComponent<Animator>();
    }

    /// <summary>
    /// Unity calls this through the event added by AddEndEvent, passing that event's string
    /// parameter as clipName.
    /// </summary>
    private void OnAnimationEnd(string clipName)
    {
        UnityAction endCb = null;
        if (OnEndCbDic.TryGetValue(clipName, out endCb))
        {
            if (endCb != null)
                endCb();
        }
    }

    private void OnAnimatorEvent(string identName)
    {

        UnityAction eventCb = null;
        if (OnEventCbDic.TryGetValue(identName, out eventCb))
        {
            // RegisterEvent never stores null, so no null check is needed here.
            eventCb();
        }
    }

    private AnimationClip[] GetClips()
    {
        if (mAnimator == null)
        {
            Debugger.LogErrorFormat("GameObject:{0} has no Animator!", name);
            return null;
        }
        if (mAnimator.runtimeAnimatorController == null)
        {
            Debugger.LogErrorFormat("Animator:{0} has not runtimeAnimatorController", name);
            return null;
        }

        var clipArray = mAnimator.runtimeAnimatorController.animationClips;
        return clipArray;
    }
    private AnimationClip GetClip(string clipName)
    {
        if (mAnimator == null)
        {
            Debugger.LogErrorFormat("GameObject:{0} has no Animator!", name);
            return null;
        }
        if (mAnimator.runtimeAnimatorController == null)
        {
            Debugger.LogErrorFormat("Animator:{0} has not runtimeAnimatorController", name);
            return null;
        }

        var clipArray = mAnimator.runtimeAnimatorController.animationClips;
        AnimationClip targetClip = null;
        // The loop has no break, so if two clips share a name, the last one in the array is
        // returned.
        for (int i = 0; i < clipArray.Length; i++)
        {
            if (clipArray[i].name == clipName)
            {
                targetClip = clipArray[i];
            }
        }

        if (targetClip == null)
        {
            Debugger.LogErrorFormat("runtimeAnimatorController:{0} has no AnimationClip:{1}", name, clipName);
            return null;
        }
        return targetClip;
    }
    private bool _AddEvent(AnimationClip clip, float time, string funcName)
    {
        AnimationEvent animEvent = new AnimationEvent();
        animEvent.time = time;
        animEvent.functionName = funcName;

        // Without this check, each repeat call for the same clip would add another marker, and the
        // callback would run once per marker.
        if (ContainEvent(clip, animEvent))
        {
            return false;
        }

        clip.AddEvent(animEvent);
        return true;
    }

    private bool _AddEvent(AnimationClip clip, float time, string funcName, string param)
    {
        AnimationEvent animEvent = new AnimationEvent();
        animEvent.time = time;
        animEvent.functionName = funcName;
        animEvent.stringParameter = param;

        if (ContainEvent(clip, animEvent))
        {
            return false;
        }
        clip.AddEvent(animEvent);
        return true;
    }

    bool ContainEvent(AnimationClip clip, AnimationEvent aEvent)
    {
        var events = clip.events;
        if (events != null)
        {
            for (int i = 0; i < events.Length; i++)
            {
                // The time check uses exact float equality. It still matches repeats from
                // AddEndEvent because they always pass the same clip.length.
                if (events[i].time == aEvent.time &&
                    events[i].functionName == aEvent.functionName &&
                    events[i].stringParameter == aEvent.stringParameter)
                {
                    return true;
                }
            }
        }
        return false;
    }


    public void AddEndEvent(string clipName, UnityAction endCb)
    {
        if (OnEndCbDic == null)
        {
            OnEndCbDic = new Dictionary<string, UnityAction>();
        }
        // The callback is stored before the clip lookup, so it is kept even when the clip is
        // missing, and it replaces any earlier callback for this name.
        OnEndCbDic[clipName] = endCb;

        var clip = GetClip(clipName);
        if (clip == null)
        {
            return;
        }
        _AddEvent(clip, clip.length, "OnAnimationEnd", clipName);
    }

    public void RegisterEvent(string eventName, UnityAction eventCb)
    {
        if (eventCb == null)
        {
            return;
        }
        if (OnEventCbDic == null)
        {
            OnEventCbDic = new Dictionary<string, UnityAction>();
        }
        // The first callback for a name wins, and later ones for the same name are ignored.
        if (!OnEventCbDic.ContainsKey(eventName))
        {
            OnEventCbDic.Add(eventName, eventCb);
        }
    }

    /// <summary>
    /// Only end callbacks are cleared. The end markers stay on the clips, so OnAnimationEnd still
    /// runs but finds no callback.
    /// </summary>
    public void ClearEvents()
    {
        if (OnEndCbDic != null)
        {
            OnEndCbDic.Clear();
        }
    }

}
