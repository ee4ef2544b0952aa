/*
 * Keeps a table from RPC function id to the Lua callback, names and argument format used to unpack
 * incoming calls. AddUnPackFunc registers an entry and counts its arguments from the format
 * string, ResetUnPackFunc later swaps in a new callback, and GetUnPackInfo looks an entry up by
 * id.
 */
using System.Collections.Generic;
using XLua;

namespace BRASABEX.Engine.RPC
{
    public class CLuaUnpackInfoTable
    {
        private Dictionary<int, LuaUnPackInfo> m_vUnPackInfos = new Dictionary<int, LuaUnPackInfo>();

        public CLuaUnpackInfoTable()
        {
        }

        /// <summary>
        /// Each character counts as one argument, but a run of digits sets a repeat count for the
        /// character after it. For "i2f", 'i' adds 1 and "2f" adds 2, so the total is 3.
        /// </summary>
        private int CalcUnapckArgCount(string lpszArgFormat)
        {
            int nArgs = 0;
            int i = 0;
            while (i < lpszArgFormat.Length)
            {
                char c = lpszArgFormat[i];
                i++;
                int nRepeat = 1;
                if (CRPC.isdigit_fast(c))
                {
                    nRepeat = 0;
                    while (CRPC.isdigit_fast(c))
                    {
                        nRepeat = 10 * nRepeat + c - '0';
                        c = i < lpszArgFormat.Length ? lpszArgFormat[i] : '\0';
                        i++;
                    }
                }
                nArgs += nRepeat;
            }
            return nArgs;
        }

        /// <summary>
        /// An existing entry with the same id is overwritten. An id at or above MAX_RPCID is
        /// logged, yet the entry is still stored.
        /// </summary>
        public void AddUnPackFunc(short nFuncId, string lpszTableName, string lpszFuncName, string lpszArgFormat, LuaFunction LuaRef)
        {
            LuaUnPackInfo info = new LuaUnPackInfo();
            info.m_szTableName = lpszTableName;
            info.m_szFuncName = lpszFuncName;
            info.m_szArgFormat = lpszArgFormat;
            if (lpszArgFormat.Length == 0)
            {
                info.m_nArgs = 0;
            }
            else
            {
                info.m_nArgs = this.CalcUnapckArgCount(lpszArgFormat);
            }
            info.m_nCount = 0;
            info.m_luaFunc = LuaRef;
            if (nFuncId >= RPCConnection.MAX_RPCID)
            {
                Debugger.LogError(string.Format("The field {0}:{1} funid than {2}", lpszTableName, lpszFuncName, RPCConnection.MAX_RPCID), null);
            }
            info.m_nFuncId = nFuncId;
            m_vUnPackInfos[info.m_nFuncId] = info;
        }

        /// <summary>
        /// The new callback is assigned before the old one is disposed, so the entry never holds a
        /// disposed function.
        /// </summary>
        public void ResetUnPackFunc(short nFuncId, LuaFunction FuncRef)
        {
            LuaUnPackInfo info = null;
            if (nFuncId < 0 || nFuncId >= RPCConnection.MAX_RPCID || !m_vUnPackInfos.TryGetValue(nFuncId, out info) || info == null)
            {
                Debugger.LogError(string.Format("****Cannot ResetUnPackFunc:{0}",nFuncId), null);
            }
            else
            {
                LuaFunction temp = info.m_luaFunc;
                info.m_luaFunc = FuncRef;
                temp.Dispose();
            }
        }

        /// <summary>
        /// Returns null when no entry exists for the id.
        /// </summary>
        public LuaUnPackInfo GetUnPackInfo(ushort nFuncId)
        {
            LuaUnPackInfo info = null;
            if (m_vUnPackInfos.TryGetValue(nFuncId, out info))
            {
                return info;
            }
            return info;
        }
    }
}
