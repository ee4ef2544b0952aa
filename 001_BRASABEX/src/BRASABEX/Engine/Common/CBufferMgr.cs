/*
 * Pools CBuffer objects behind a singleton. CreateBuffer hands out a cached buffer or a new
 * default-sized one, and ReleaseBuffer resets a buffer and parks it in a separate release list.
 * Only the moves into and out of m_ReleaseList take m_Lock; m_Cache itself is used without it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRASABEX.Engine.Common
{
    public class CBufferMgr
    {
        private List<CBuffer> m_Cache = new List<CBuffer>();
        private List<CBuffer> m_ReleaseList = new List<CBuffer>();
        private object m_Lock = new object();

        private CBufferMgr() { }

        static CBufferMgr m_Inst = new CBufferMgr();
        static public CBufferMgr Inst
        {
            get
            {
                return m_Inst;
            }
        }

        public CBuffer CreateBuffer()
        {
            // Released buffers join the cache only once the cache is empty.
            if (m_Cache.Count <= 0 && m_ReleaseList.Count > 0)
            {
                lock (m_Lock)
                {
                    m_Cache.AddRange(m_ReleaseList);
                    m_ReleaseList.Clear();
                }
            }

            CBuffer b = null;
            int count = m_Cache.Count;
            if (count > 0)
            {
                // Takes from the end so that RemoveAt shifts nothing.
                int index = count -1;
                b = m_Cache[index];
                m_Cache.RemoveAt(index);
            }
            else
            {
                b = new CBuffer();
            }
            return b;
        }

        public void ReleaseBuffer(CBuffer buffer)
        {
            // Once 32 buffers are waiting, further released buffers are not kept. CleanUp only
            // resets the indices, so a reused buffer keeps its old bytes and grown capacity.
            if (m_ReleaseList.Count < 32)
            {
                buffer.CleanUp();
                lock (m_Lock)
                {
                    m_ReleaseList.Add(buffer);
                }
            }

        }
    }
}
