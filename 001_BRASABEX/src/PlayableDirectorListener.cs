/*
 * Drives the PlayableDirector on the same GameObject and reports one end-of-playback callback.
 * Restore applies a TimelineScriptObject's bindings, plays, and starts a coroutine on
 * CoroutineStarter that adds up frame time until the asset's duration passes. It then either stops
 * the director, whose stopped event reaches OnStopped, or calls OnStopped directly. OnStopped runs
 * the stored callback once and clears it, so it fires only once per Restore. Init fetches the
 * director and subscribes its events only once, and every entry point calls it first.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.UI;

using System;
using System.Collections;

[RequireComponent(typeof(PlayableDirector))]
public class PlayableDirectorListener : MonoBehaviour
{
    System.Action m_OnPlayEnd;
    Coroutine m_Coroutine;
    PlayableDirector m_Director;
    private float m_ElapsedTime;

    public void Restore(TimelineScriptObject asset, Action cb)
    {
        Init();
        
        asset.Restore(this.gameObject);
        m_OnPlayEnd = cb;
        this.m_Director.Play(this.m_Director.playableAsset);
        // Stops any earlier wait and resets m_ElapsedTime to 0 before the new wait starts
        // counting.
        ClearCoroutine();
        m_Coroutine = CoroutineStarter.Instance.StartCoroutine(WaitTimelineEnd(this.m_Director));
    }

    public void Play()
    {
        Init();
        this.m_Director.Play(this.m_Director.playableAsset);
    }

    public void Stop()
    {
        Init();
        // OnStopped is detached while the director is forced to its last frame and stopped, so
        // this manual stop does not run m_OnPlayEnd.
        this.m_Director.stopped -= OnStopped;
        this.m_Director.time = this.m_Director.playableAsset.duration;
        // Evaluating at the full duration applies the final frame before stopping.
        this.m_Director.Evaluate();
        this.m_Director.Stop();
        this.m_Director.stopped += OnStopped;
        ClearCoroutine();
    }

    public void OnDestroy()
    {
        // The asset is cleared before the director component itself is destroyed.
        if (m_Director != null)
            m_Director.playableAsset = null;
        Destroy(m_Director);
        ClearCoroutine();
    }

    void Awake()
    {
        Init();
    }

    void Init()
    {
        if (m_Director == null)
        {
            m_Director = GetComponent<PlayableDirector>();
            m_Director.played += OnPlayed;
            m_Director.stopped += OnStopped;
            m_Director.paused += OnPaused;
        }
    }

    private void OnStopped(PlayableDirector di)
    {
        if (m_OnPlayEnd != null)
        {
            m_OnPlayEnd();
            m_OnPlayEnd = null;
        }
    }

    private void OnPlayed(PlayableDirector di)
    {

    }

    private void OnPaused(PlayableDirector di)
    {

    }

    IEnumerator WaitTimelineEnd(PlayableDirector director)
    {
        double duration = director.playableAsset.duration;
        // Uses scaled Time.deltaTime; for example, with a duration of 2.0 at 60 fps the loop
        // leaves on the first frame where the sum passes 2.0, about 121 frames in.
        while (m_ElapsedTime <= duration)
        {    
            yield return null;
            m_ElapsedTime += Time.deltaTime;
        }
        
        if (director == null)
        {
            Debug.LogErrorFormat("33WaitTimelineEnd");
            yield break;
        }
        // With wrap None the director needs an explicit Stop, which raises stopped; with other
        // wrap modes it keeps running, so the callback is called directly.
        if (director.extrapolationMode == DirectorWrapMode.None)
        {
            //需要手动stop pd
            director.Stop();
        }
        else
        {
            OnStopped(director);
        }
    }

    void ClearCoroutine()
    {
        if (this.m_Coroutine != null && CoroutineStarter.Instance != null)
        {
            CoroutineStarter.Instance.StopCoroutine(this.m_Coroutine);
        }

        // Reset even when no coroutine was running, so the next wait starts from zero.
        m_ElapsedTime = 0;
    }
}
