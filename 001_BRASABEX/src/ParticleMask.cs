/*
 * Clips the particle systems under this object to the rectangle of a RectMask2D. It writes the
 * mask's world-space corners into each particle material's _ClipRect and enables _UseClipRect. The
 * clip is applied at Start and again each time the nearest ScrollRect, on this object or a parent,
 * changes value.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using XLua;

/// <summary>
/// 用在粒子的父节点上或者自身带ScrollRect的节点上
/// </summary>
[ReflectionUse]
public class ParticleMask : MonoBehaviour
{
    public RectMask2D mask;
    ScrollRect sr;
    List<Material> mt = new List<Material>();
    ScrollRect parentSr;
    UnityEngine.Events.UnityAction<Vector2> onScroll;

    void Awake()
    {
        sr = GetComponent<ScrollRect>();
        parentSr = GetComponentInParent<ScrollRect>();
        onScroll = (Vector2 e) => {

            setClip();

        };
        parentSr.onValueChanged.AddListener(onScroll);
    }

    void OnDestroy()
    {
        if (parentSr != null)
        {
            parentSr.onValueChanged.RemoveListener(onScroll);
        }
        for (int i = 0; i < mt.Count; i++)
        {
            if (mt[i] != null)
            {
                Destroy(mt[i]);
            }
        }
        mt.Clear();
    }


    void Start()
    {
        setClip();
    }

    public void setClip()
    {
        mt.Clear();
        ParticleSystem[] pa = transform.GetComponentsInChildren<ParticleSystem>();

        if (pa.Length > 0)
        {
            for (int i = 0; i < pa.Length; i++)
            {
                // Renderer.material returns a per-renderer copy, so the clip values affect only
                // these particles.
                Material g = pa[i].gameObject.GetComponent<ParticleSystem>().GetComponent<Renderer>().material;
                mt.Add(g);
            }
        }

        Vector3[] arr = new Vector3[4];
        mask.gameObject.GetComponent<RectTransform>().GetWorldCorners(arr);

        // The clip rectangle is packed as (minX, minY, maxX, maxY) from the bottom-left corner
        // arr[0] and the top-right corner arr[2], in world units.
        Vector4 max = new Vector4(arr[0].x, arr[0].y, arr[2].x, arr[2].y);

        for (int i = 0; i < mt.Count; i++)
        {
            mt[i].SetVector("_ClipRect", max);
            mt[i].SetFloat("_UseClipRect", 1);
        }
    }
}
