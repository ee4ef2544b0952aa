/*
 * Gathers device facts through a singleton: running process names, whether the device looks like
 * an emulator or rooted, and a short history of touch positions. The emulator and root checks are
 * driven by tables. Both tables start with built-in defaults that UpdateEmulatorList and
 * UpdateRootList replace wholesale from JSON text. Each check returns false at once when its
 * EngineSetting switch is off. Touches go into a fixed-size ring sized by
 * EngineSetting.TouchHistoryCount, and DumpTouchPosition serialises it oldest first as a JSON
 * array of [x, y] pairs.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CSystemInfoMgr
    {
        private static CSystemInfoMgr s_Inst = new CSystemInfoMgr();

        /// <summary>
        /// Maps a property name to substrings matched without regard to case; IsEmulator flags the
        /// device if the named property contains any of them. For example, a MODEL of "Android SDK
        /// built for x86" matches.
        /// </summary>
        private Dictionary<string, List<string>> m_EmulatorList = new Dictionary<string, List<string>> {
            {"HARDWARE", new List<string>{"goldfish","vbox86"}},
            {"FINGERPRINT", new List<string>{"generic","unknown"}},
            {"MODEL", new List<string>{"google_sdk","emulator","android sdk built for x86"}},
            {"MANUFACTURER", new List<string>{"genymotion"}},
            {"PRODUCT", new List<string>{"google_sdk"}},
            {"deviceModel",new List<string>{ "itools"} }
        };

        /// <summary>
        /// Paths whose mere existence makes IsRooted return true.
        /// </summary>
        private List<string> m_RootList = new List<string> {
            "/system/bin/su",
            "/system/xbin/su"
        };

        private CSystemInfoMgr() { }

        public static CSystemInfoMgr Inst
        {
            get { return s_Inst; }
        }

        public List<string> EnumProcess()
        {
            var result = new List<string>();
            var processes = Process.GetProcesses();
            foreach (var p in processes)
            {
                result.Add(p.ProcessName);
            }
            return result;
        }

        /// <summary>
        /// Case-insensitive substring match that keeps the input order; an empty keyword matches
        /// every entry.
        /// </summary>
        private List<string> FilterKeyword(List<string> list, string keyword)
        {
            keyword = keyword.ToLower();
            var result = new List<string>();
            foreach (string item in list)
            {
                if (item.ToLower().Contains(keyword))
                {
                    result.Add(item);
                }
            }
            return result;
        }

        public List<string> FindProcess(string keyword)
        {
            // Only the exact text "*" skips the filter and returns every process name.
            if (keyword.Equals("*"))
            {
                return EnumProcess();
            }
            return FilterKeyword(EnumProcess(), keyword);
        }

        public void UpdateEmulatorList(string data)
        {
            var temp = JsonConvert.DeserializeObject<Dictionary<string, List<string>>>(data);
            // The new table replaces the defaults entirely, so keys missing from data are no
            // longer checked.
            m_EmulatorList = temp;
        }

        public bool IsEmulator()
        {
            if (!EngineSetting.EnableEmulatorCheck)
            {
                return false;
            }

            Type type = typeof(UnityEngine.SystemInfo);

            AndroidJavaClass buildClass = new AndroidJavaClass("android.os.Build");

            foreach (var item in m_EmulatorList)
            {
                string searchProperty = string.Empty;

                //通过Unity的SystemInfo直接反射
                System.Reflection.PropertyInfo proptyInfo = type.GetProperty(item.Key);
                // Reflection lookup is case-sensitive, so keys such as HARDWARE or MODEL find no
                // SystemInfo property and are read as static string fields of android.os.Build
                // instead.
                if (proptyInfo == null)
                {
                    //解析安卓的object
                    if (buildClass != null)
                    {
                        searchProperty = buildClass.GetStatic<string>(item.Key);
                    }
                }
                else
                {
                    var temp = proptyInfo.GetValue(null, null);
                    if (temp != null)
                    {
                        searchProperty = temp.ToString();
                    }
                }

                // An empty value is skipped rather than matched, and the first keyword hit ends
                // the whole scan with true.
                if (!string.IsNullOrEmpty(searchProperty))
                {
                    searchProperty = searchProperty.ToLower();
                    foreach (string keyWord in item.Value)
                    {
                        if (searchProperty.Contains(keyWord.ToLower()))
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        public void UpdateRootList(string data)
        {
            List<string> rootList = new List<string>();
            var temp2 = string.Empty;
            temp2 = "android:";

            rootList = JsonConvert.DeserializeObject<List<string>>(data);

            //过滤掉和此平台无关的信息

            for (var i = rootList.Count - 1; i >= 0; i--)
            {
                // Walks backwards so that RemoveAt does not shift entries still to be visited.
                // Only entries prefixed with "android:" survive, with the prefix stripped:
                // ["android:/sbin/su", "ios:/x", "android:"] becomes ["/sbin/su"].
                string item = rootList[i];
                if (!string.IsNullOrEmpty(temp2))
                {
                    if (item.StartsWith(temp2))
                    {
                        item = item.Substring(temp2.Length);
                        if (!string.IsNullOrEmpty(item))
                        {
                            rootList[i] = item;
                        }
                        else
                        {
                            rootList.RemoveAt(i);
                        }
                    }
                    else
                    {
                        rootList.RemoveAt(i);
                    }
                }
            }

            // Replaces the defaults entirely; an empty result means IsRooted never finds a path.
            m_RootList = rootList;
        }

        public bool IsRooted()
        {
            if (!EngineSetting.EnableRootCheck)
            {
                return false;
            }
            foreach (string path in m_RootList)
            {
                if (File.Exists(path))
                {
                    return true;
                }
            }
           
            return false;
        }

        public void PushTouchPosition(int x, int y)
        {
            int nCount = EngineSetting.TouchHistoryCount;
            if(nCount <= 0)
            {
                return;
            }

            // The ring is allocated on first use at the capacity read here and keeps that size
            // until ResetTouchHistory drops it.
            if(m_TouchHistory == null)
            {
                m_TouchHistory = new CPos[nCount];
            }

            // m_TouchIndex is the next slot to overwrite. Once the ring is full, each push
            // replaces the oldest entry, and m_TouchCount stops growing at the capacity.
            m_TouchHistory[m_TouchIndex] = new CPos(x, y);
            m_TouchIndex = (m_TouchIndex + 1) % nCount;

            if (m_TouchCount < nCount)
            {
                ++m_TouchCount;
            }
        }

        public void ResetTouchHistory()
        {
            m_TouchCount = m_TouchIndex = 0;
            // Dropping the array lets the next push reallocate at the current TouchHistoryCount.
            m_TouchHistory = null;
        }

        public string DumpTouchPosition()
        {
            List<List<int>> posList = new List<List<int>>();
            // With no touches the loop never runs, so a null ring is not read and the result is
            // "[]".
            for(int i = 0; i < m_TouchCount; ++i)
            {
                List<int> pos = new List<int>();
                // Starts at the oldest stored entry and wraps; adding the length keeps the sum
                // non-negative. With capacity 3 after pushes A, B, C, D, the index is 1 and the
                // count is 3, giving slots 1, 2, 0, that is B, C, D.
                int idx = (m_TouchIndex - m_TouchCount + m_TouchHistory.Length + i) % m_TouchHistory.Length;
                pos.Add(m_TouchHistory[idx].x);
                pos.Add(m_TouchHistory[idx].y);
                posList.Add(pos);
            }

            return JsonConvert.SerializeObject(posList);
        }

        private CPos[] m_TouchHistory;
        private int m_TouchCount;
        private int m_TouchIndex;
    }
}
