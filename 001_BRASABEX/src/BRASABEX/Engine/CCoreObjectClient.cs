/*
 * Keeps a registry of client objects by id: each CCoreObjectClient adds itself to CEngineObjectMgr
 * in its constructor and removes itself in Destroy. Other code finds objects by id, optionally
 * cast to a subtype.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BRASABEX.Engine.Common;
using XLua;

namespace BRASABEX.Engine
{
    [ReflectionUse]
    public abstract class CCoreObjectClient
    {
        protected CCoreObjectClient(UInt32 id, CPos pos, UInt16 bodySize, Int16 blockWGrid, Int16 blockHGrid)
        {
            // Registration happens here, before any derived constructor body runs; a duplicate id
            // makes Dictionary.Add throw.
            ID = id;
            Pos = pos;
            CEngineObjectMgr.Inst.AddObject(this);
            GameObject objRootGo = CClientObjectRoot.Inst.TempObjRoot.gameObject;
            RenderObject = CRenderObject.CreateRenderObject(EnumROType.ePlayerModel, objRootGo, id.ToString(), 1);
            RenderObject.EngineObjectId = id;
        }

        protected int m_nCullModelMask = 0;
        public UInt32 ID { get; private set; }
        public CPos Pos { get; private set; }
        public CRenderObject RenderObject { get; private set; }
        /// <summary>
        /// True when any bit of m_nCullModelMask is set.
        /// </summary>
        public bool CullModel { get { return m_nCullModelMask != 0; } }


        public virtual void Destroy()
        {
            RenderObject.Destroy();
            RenderObject = null;
            CEngineObjectMgr.Inst.DelObject(this);
        }
    }
    public class CEngineObjectMgr
    {
        static CEngineObjectMgr m_Inst = new CEngineObjectMgr();
        public static CEngineObjectMgr Inst { get { return m_Inst; } }
        Dictionary<uint, CCoreObjectClient> m_Objects = new Dictionary<uint, CCoreObjectClient>();

        private CEngineObjectMgr()
        {

        }

        public void AddObject(CCoreObjectClient obj)
        {
            m_Objects.Add(obj.ID, obj);
        }

        public void DelObject(uint id)
        {
            m_Objects.Remove(id);
        }

        public void DelObject(CCoreObjectClient obj)
        {
            DelObject(obj.ID);
        }

        public void DestroyAllObjects()
        {
            // Copied first because each Destroy removes its object from m_Objects, which would
            // break a foreach over the dictionary.
            List<CCoreObjectClient> tList = new List<CCoreObjectClient>();
            foreach (CCoreObjectClient value in m_Objects.Values)
            {
                tList.Add(value);
            }
            for (int i = 0; i < tList.Count; i++)
            {
                tList[i].Destroy();
            }
        }

        public CCoreObjectClient GetObject(uint id)
        {
            CCoreObjectClient result = null;
            m_Objects.TryGetValue(id, out result);
            return result;
        }
        /// <summary>
        /// Returns null both when the id is unknown and when the object is not a T.
        /// </summary>
        public T GetObject<T>(uint id) where T : CCoreObjectClient
        {
            return GetObject(id) as T;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy, so callers see later changes and must not walk
        /// it while objects are added or removed.
        /// </summary>
        public Dictionary<uint, CCoreObjectClient> GetAllObjects()
        {
            return m_Objects;
        }
    }
}
