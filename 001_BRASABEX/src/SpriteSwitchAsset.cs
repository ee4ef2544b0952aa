/*
 * A Timeline clip that, when it starts playing, loads a sprite by path into a bound UI object
 * through UIManager. The asset resolves the exposed reference with the graph's resolver and copies
 * it and the path into a new behaviour. Pausing leaves the sprite as it is.
 */
using BRASABEX.UI;
using UnityEngine;
using UnityEngine.Playables;


[System.Serializable]
public class SpriteSwitchAsset : PlayableAsset
{
    public ExposedReference<GameObject> m_FromObject;
    public string m_SpritePath;
    public override Playable CreatePlayable(PlayableGraph graph, GameObject myGameObject)
    {
        var behaviour = new SpriteSwitchBehaviour();
        // Resolves to null when nothing is bound to this reference.
        behaviour.m_FromObject = m_FromObject.Resolve(graph.GetResolver());
        behaviour.m_SpritePath = m_SpritePath;
        return ScriptPlayable<SpriteSwitchBehaviour>.Create(graph, behaviour);
    }
}

public class SpriteSwitchBehaviour : PlayableBehaviour
{
    public GameObject m_FromObject;
    [SerializeField]
    public string m_SpritePath;
    public override void OnGraphStart(Playable playable)
    {
        
    }

    public override void OnGraphStop(Playable playable)
    {
        
    }
    
    public override void OnBehaviourPlay(Playable playable, FrameData info)
    {
        // No null check here, unlike the particle clip; m_FromObject is passed on as resolved.
        UIManager.Unity_UGUIImageLoadSprite(m_FromObject, m_SpritePath);
    }

    public override void OnBehaviourPause(Playable playable, FrameData info)
    {
        
    }

    public override void PrepareFrame(Playable playable, FrameData frameData)
    {
    }
}
