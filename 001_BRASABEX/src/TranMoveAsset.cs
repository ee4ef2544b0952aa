/*
 * A Timeline clip that moves a bound object from one object's position toward another's along a
 * curve. The asset resolves three exposed references and copies them, with the curve and duration,
 * into a new behaviour. Each frame, PrepareFrame converts both endpoints' current world positions
 * into the mover's parent space and interpolates by the curve value at clip time divided by
 * m_Duration. On pause the mover snaps onto the target.
 */
using UnityEngine;
using UnityEngine.Playables;
using UnityEngine.Timeline;


//数据
[System.Serializable]
public class TranMoveAsset : PlayableAsset
{
    public ExposedReference<GameObject> m_FromObject;
    public ExposedReference<GameObject> m_ToObject;
    public ExposedReference<GameObject> m_MyObject;
    public AnimationCurve m_MoveCurve;
    public float m_Duration;
    
    public override Playable CreatePlayable(PlayableGraph graph, GameObject myGameObject)
    {
        var behaviour = new TranMoveBehaviour();
        GameObject fromObj = m_FromObject.Resolve(graph.GetResolver());
        GameObject toObj = m_ToObject.Resolve(graph.GetResolver());
        // Endpoints are set only when they resolve; if either stays null, PrepareFrame skips
        // moving.
        if (fromObj != null)
        {
            behaviour.m_FromObject = fromObj;
        }

        if (toObj != null )
        {
            behaviour.m_ToObject = toObj;
        }
        behaviour.m_MySceneObject = m_MyObject.Resolve(graph.GetResolver());
        behaviour.m_HorizontalCurve = m_MoveCurve;
        behaviour.m_Duration = m_Duration;

        return ScriptPlayable<TranMoveBehaviour>.Create(graph, behaviour);
    }
}

//行为
public class TranMoveBehaviour : PlayableBehaviour
{
    public GameObject m_MySceneObject;
    public GameObject m_FromObject;
    public GameObject m_ToObject;
    public AnimationCurve m_HorizontalCurve;
    public float m_Duration;
    /// <summary>
    /// Overwritten every frame from the playable's own time, so it does not accumulate.
    /// </summary>
    float m_ElapsedTime = 0;

    public override void OnGraphStart(Playable playable)
    {
    }

    public override void OnGraphStop(Playable playable)
    {
    }

    public override void OnBehaviourPlay(Playable playable, FrameData info)
    {
    }

    public override void OnBehaviourPause(Playable playable, FrameData info)
    {
        // Only the target and the mover are needed to snap to the end position.
        if (m_ToObject == null || m_MySceneObject == null)
        {
            return;
        }

        Vector3 toTempPos = m_ToObject.transform.position;
        // Uses the mover's parent space, so the mover must have a parent or this throws.
        Vector3 localTargetPos = m_MySceneObject.transform.parent.InverseTransformPoint(toTempPos);
        m_MySceneObject.transform.localPosition = localTargetPos;
    }

    public override void OnPlayableDestroy(Playable playable)
    {

    }

    public override void PrepareFrame(Playable playable, FrameData frameData)
    {
        if (m_MySceneObject != null && m_FromObject != null && m_ToObject != null)
        {
            m_ElapsedTime = (float)playable.GetTime();
            // Example: m_Duration 2 and clip time 0.5 evaluate the curve at 0.25; a linear 0-to-1
            // curve puts the mover a quarter of the way, and Vector3.Lerp clamps the rate to 0..1.
            float rate = m_HorizontalCurve.Evaluate(m_ElapsedTime / m_Duration);
            Vector3 fromTempPos = m_FromObject.transform.position;
            Vector3 toTempPos = m_ToObject.transform.position;
            
            //节点的局部坐标
            fromTempPos = m_MySceneObject.transform.parent.InverseTransformPoint(fromTempPos);
            toTempPos = m_MySceneObject.transform.parent.InverseTransformPoint(toTempPos);
            Vector3 position = Vector3.Lerp(fromTempPos, toTempPos, rate);
            m_MySceneObject.transform.localPosition = position;
        }
    }
}
