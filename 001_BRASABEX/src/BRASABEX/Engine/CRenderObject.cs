/*
 * Base of every object shown in the 3D world (cards, models, effect anchors): keeps the effects
 * attached to it, finds its slots (named attach points, mapped by CSlotInfo or found by child
 * name), sets its layer and visibility, and destroys itself together with its effects.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BRASABEX.Engine
{
    public enum EnumROType
    {
        eEffect3D,
        eEarthFx,
        eLuckWheel,
        eARObject,
        ePlayerModel,
    }

    public class CRenderObject : MonoBehaviour
    {
        /// <summary>
        /// Effects tied to this object. RefFX keeps it free of duplicates, and Destroy destroys
        /// every entry with the object.
        /// </summary>
        private List<CFX> m_FXList = new List<CFX>();
        /// <summary>
        /// Remembered so later reads of Visible return the last value set.
        /// </summary>
        private bool m_Visible = true;

        public uint EngineObjectId { get; set; }

        // Creates an empty object named name under parent (or at the scene root) to hold a model.
        public static CRenderObject CreateRenderObject(EnumROType type, GameObject parent, string name, int scale)
        {
            // The new object starts at the scene root. SetParent with false keeps its local
            // transform at the identity under the parent.
            GameObject go = new GameObject(name);
            if (parent != null)
            {
                go.transform.SetParent(parent.transform, false);
                go.layer = parent.layer;
            }
            // The integer scale is uniform. For example, 2 gives (2, 2, 2), and 0 collapses the
            // object to nothing.
            go.transform.localScale = Vector3.one * scale;
            CRenderObject ro = go.AddComponent<CRenderObject>();
            return ro;
        }

        public int Layer
        {
            get { return gameObject.layer; }
            // The setter changes the root, every descendant and inactive children too. The getter
            // reads only the root.
            set
            {
                foreach (Transform t in GetComponentsInChildren<Transform>(true))
                {
                    t.gameObject.layer = value;
                }
            }
        }

        public bool Visible
        {
            get { return m_Visible; }
            // Only the Renderer components are switched, so every GameObject stays active and
            // scripts keep running. Renderers added after this call keep their own state.
            set
            {
                m_Visible = value;
                foreach (Renderer r in GetComponentsInChildren<Renderer>(true))
                {
                    r.enabled = value;
                }
                for (int i = 0; i < m_FXList.Count; ++i)
                {
                    m_FXList[i].Visible = value;
                }
            }
        }

        public void RefFX(CFX fx)
        {
            // Duplicates are ignored, so Destroy never destroys the same effect twice.
            if (fx != null && !m_FXList.Contains(fx))
            {
                m_FXList.Add(fx);
            }
        }

        /// <summary>
        /// Only stops tracking the effect; it does not destroy it.
        /// </summary>
        public void UnRefFX(CFX fx)
        {
            m_FXList.Remove(fx);
        }

        public bool IsFXExists(uint fxId)
        {
            return m_FXList.Exists(fx => fx.GetFxId() == fxId);
        }

        public void RemoveFXById(uint fxId)
        {
            // FindAll returns a separate list, so removing from m_FXList inside the loop is
            // allowed. Every effect with the id is destroyed, not just the first.
            foreach (CFX fx in m_FXList.FindAll(f => f.GetFxId() == fxId))
            {
                fx.Destroy();
                m_FXList.Remove(fx);
            }
        }

        // An empty slot is the object itself; an unknown slot gives null.
        public Transform GetSlotTransform(string slot)
        {
            if (string.IsNullOrEmpty(slot))
            {
                return transform;
            }
            string childName = slot;
            // Only the first CSlotInfo in the hierarchy is used. Its two arrays are parallel: if
            // the slot is m_SlotName[2], the child searched for is m_TransformName[2]. A slot that
            // is not in the map is searched for by its own name.
            CSlotInfo info = GetComponentInChildren<CSlotInfo>(true);
            if (info != null && info.m_SlotName != null && info.m_TransformName != null)
            {
                int idx = System.Array.IndexOf(info.m_SlotName, slot);
                // This guards against m_TransformName being shorter than m_SlotName.
                if (idx >= 0 && idx < info.m_TransformName.Length)
                {
                    childName = info.m_TransformName[idx];
                }
            }
            // The first name match in hierarchy order wins. The search covers the root itself and
            // inactive children.
            foreach (Transform t in GetComponentsInChildren<Transform>(true))
            {
                if (t.name == childName)
                {
                    return t;
                }
            }
            return null;
        }

        public Vector3 GetSlotPosition(string slot)
        {
            Transform t = GetSlotTransform(slot);
            // For an unknown slot this falls back to the object's own transform.
            return (t != null ? t : transform).position;
        }

        public Quaternion GetSlotRotation(string slot)
        {
            Transform t = GetSlotTransform(slot);
            return (t != null ? t : transform).rotation;
        }

        public virtual void Destroy()
        {
            // The loop runs over a copy, and the list is cleared first. The loop therefore does
            // not depend on whatever an effect's Destroy does to m_FXList.
            CFX[] fxs = m_FXList.ToArray();
            m_FXList.Clear();
            for (int i = 0; i < fxs.Length; ++i)
            {
                fxs[i].Destroy();
            }
            // Unity's overloaded null check makes a second Destroy call on an already destroyed
            // object skip the engine destroy.
            if (this != null && gameObject != null)
            {
                UnityEngine.Object.Destroy(gameObject);
            }
        }
    }
}
