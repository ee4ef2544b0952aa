/*
 * A client object Lua creates: registered by id, with its render object under the temp-object root.
 * A set cull mask makes the object's one-shot effects drop.
 */
using System;
using XLua;

namespace BRASABEX.Engine
{
    [ReflectionUse]
    public class CClientObject : CCoreObjectClient
    {
        public CClientObject(UInt32 id, CPos pos) : base(id, pos, 0, 0, 0)
        {
        }

        public void SetCullModelMask(int mask)
        {
            m_nCullModelMask = mask;
        }
    }
}
