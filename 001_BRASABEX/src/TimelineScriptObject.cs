/*
 * Stores a timeline asset, its wrap mode and its bindings, each recorded as a hierarchy path, so
 * they can be applied again to an instance at runtime. Restore looks up each path under the given
 * root with Transform.Find and makes sure the node has an Animator. It then binds the node either
 * as a track's generic binding (m_ObjLst) or as an exposed-reference value (m_ExpLst). Entries
 * whose path is "-" or that no longer resolve are skipped. RestoreForEditor also adds a missing
 * PlayableDirector and starts playback, while Restore returns if there is no director and leaves
 * playing to the caller.
 */
using UnityEngine;
using UnityEngine.Timeline;
using UnityEngine.Playables;


public class TimelineScriptObject : ScriptableObject
{
    [SerializeField]
    Refs[] m_ObjLst;

    [SerializeField]
    ExposedRef[] m_ExpLst;

    [SerializeField]
    TimelineAsset m_Playable;

    [SerializeField]
    DirectorWrapMode m_WrapMode;

    /// <summary>
    /// Builds a path relative to root: for root A and node A/B/C it returns "B/C"; root itself
    /// gives an empty string, and a null node gives "-", which the restore loops skip.
    /// </summary>
    static string GetNodePath(GameObject root, GameObject node)
    {
        if (node == null)
        {
            return "-";
        }

        if (root == node)
        {
            return string.Empty;
        }

        string nodeName = node.name;
        Transform tran = node.transform.parent;
        
        // Stops below root so root's own name is left out, matching a Find run from root; if root
        // is not an ancestor, the path runs up to the scene root.
        while (tran != null && tran.gameObject != root)
        {
            nodeName = tran.name + "/" + nodeName;
            tran = tran.parent;
        }
        
        return nodeName;
    }


    public void RestoreForEditor(GameObject obj)
    {
        PlayableDirector pd = obj.GetComponent<PlayableDirector>();
        if (pd == null)
        {
            pd = obj.AddComponent<PlayableDirector>();
        }
        TimelineScriptObject data = this;
        pd.playableAsset = data.m_Playable;
        pd.extrapolationMode = data.m_WrapMode;
        var objLst = data.m_ObjLst;
        foreach (var item in objLst)
        {
            if (item.NodePath == "-")
            {
                continue;
            }
            var node = obj.transform.Find(item.NodePath);
            if (node == null)
            {
                continue;
            }
            // Each resolved node gets an Animator if it lacks one, before it is bound.
            var a1 = node.GetComponent<Animator>();
            if (a1 == null)
            {
                node.gameObject.AddComponent<Animator>();
            }
            // Key is the track object, so this binds the track's output to the node.
            pd.SetGenericBinding(item.Key, node.gameObject);
        }
        var expLst = data.m_ExpLst;
        foreach (var item in expLst)
        {
            if (item.NodePath == "-")
            {
                continue;
            }
            var node = obj.transform.Find(item.NodePath);
            if (node == null)
            {
                continue;
            }
            var a1 = node.GetComponent<Animator>();
            if (a1 == null)
            {
                node.gameObject.AddComponent<Animator>();
            }
            // This value is what ExposedReference.Resolve(graph.GetResolver()) returns in the clip
            // assets, because the director serves as the graph's resolver.
            pd.SetReferenceValue(item.Name, node.gameObject);
        }

        // Only the editor variant starts playback itself.
        pd.Play();
    }

    public void Restore(GameObject obj)
    {
        if (obj == null)
        {
            return;
        }
        
        // Without an existing director nothing is bound or changed.
        PlayableDirector pd = obj.GetComponent<PlayableDirector>();
        if (pd == null)
        {
            //无此PlayableDirector
            return;
        }
    
        TimelineScriptObject data = this;
        pd.playableAsset = data.m_Playable;
        pd.extrapolationMode = data.m_WrapMode;
        var objLst = data.m_ObjLst;
        foreach (var item in objLst)
        {
            if (item.NodePath == "-")
            {
                continue;
            }
            var node = obj.transform.Find(item.NodePath);
            if (node == null)
            {
                continue;
            }
            var a1 = node.GetComponent<Animator>();
            if (a1 == null)
            {
                node.gameObject.AddComponent<Animator>();
            }
            pd.SetGenericBinding(item.Key, node.gameObject);
        }
        var expLst = data.m_ExpLst;
        foreach (var item in expLst)
        {
            if (item.NodePath == "-")
            {
                continue;
            }
            var node = obj.transform.Find(item.NodePath);
            if (node == null)
            {
                continue;
            }
            var a1 = node.GetComponent<Animator>();
            if (a1 == null)
            {
                node.gameObject.AddComponent<Animator>();
            }
            pd.SetReferenceValue(item.Name, node.gameObject);
        }
    }

    /// <summary>
    /// One track binding: the track object and the node path it binds to.
    /// </summary>
    [System.Serializable]
    class Refs
    {
        public UnityEngine.Object Key = null;
        public string NodePath;
    }

    /// <summary>
    /// One exposed-reference value: the property name the clips resolve and the node path to
    /// supply.
    /// </summary>
    [System.Serializable]
    class ExposedRef
    {
        public PropertyName Name;
        public string NodePath;
    }
}
