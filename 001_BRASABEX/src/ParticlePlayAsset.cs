/*
 * A Timeline clip that, when it starts playing, replaces the children of a bound GameObject with
 * an effect loaded by path and starts the effect's particles. The asset resolves its exposed
 * reference through the graph's resolver and copies it and the path into a new behaviour for each
 * playable. When the clip pauses, the children are cleared again.
 */
using UnityEngine;
using UnityEngine.Playables;
using BRASABEX.Engine;


[System.Serializable]
public class ParticlePlayAsset : PlayableAsset
{
    public ExposedReference<GameObject> m_FromObject;
    [SerializeField]
    public string m_path;
    public override Playable CreatePlayable(PlayableGraph graph, GameObject myGameObject)
    {
        var behaviour = new ParticlePlayBehaviour();
        // Resolved once when the graph is built; if the reference is unbound it resolves to null
        // and the behaviour does nothing.
        behaviour.m_FromObject = m_FromObject.Resolve(graph.GetResolver());
        behaviour.m_path = m_path;
        return ScriptPlayable<ParticlePlayBehaviour>.Create(graph, behaviour);
    }
}

public class ParticlePlayBehaviour : PlayableBehaviour
{
    public GameObject m_FromObject;
    [SerializeField]
    public string m_path;

    public override void OnGraphStart(Playable playable)
    {
        
    }

    public override void OnGraphStop(Playable playable)
    {
        
    }
    
    public override void OnBehaviourPlay(Playable playable, FrameData info)
    {
        if (m_FromObject == null) return;
        // Clearing first keeps repeated plays from stacking effects under the same parent.
        m_FromObject.transform.DestroyChildren();
        // ActiveParticle runs as the load callback, so placement and Play happen once the effect
        // object exists.
        CEffectMgr.Inst.AddUIFXByPathWithCallBack(m_path, m_FromObject, true, 0, 0, 1f, -1, 1f, 1, 1, false, ActiveParticle);
    }

    void ActiveParticle(GameObject go)
    {
        var particles = go.GetComponentsInChildren<ParticleSystem>();
        for (int i = 0; i < particles.Length; i++)
        {
            particles[i].Play();
        }
        // Parents the effect under the bound object at zero local offset and unit scale.
        go.transform.SetParent(m_FromObject.transform);
        go.transform.localPosition = Vector3.zero;
        go.transform.localScale = Vector3.one;
    }
    
    public override void OnBehaviourPause(Playable playable, FrameData info)
    {
        if (m_FromObject == null) return;
        m_FromObject.transform.DestroyChildren();
    }

    public override void PrepareFrame(Playable playable, FrameData frameData)
    {
    }
}
