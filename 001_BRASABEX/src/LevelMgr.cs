/*
 * Builds the level map. InitPoint replaces the level list with rows read from a Lua table. For
 * each level it instantiates a model prefab colored by status under a LevelMode_N anchor, then
 * creates a badge from the info prefab and ties the badge to that model. Only the current level
 * gets a running animator and an effect. Anchors are kept in order for GetWayPos, and effect
 * handles are kept so ClearFxLst can destroy them when InitPoint runs again or the component is
 * destroyed.
 */
using UnityEngine;
using System.Collections.Generic;
using XLua;
using BRASABEX.Engine;

public class LevelMgr : MonoBehaviour
{
    public GameObject m_LevelRoot;
    public GameObject m_LevelInfoRoot;
    public GameObject m_BlueLevelPrefab;
    public GameObject m_YellowLevelPrefab;
    public GameObject m_GrayLevelPrefab;
    public GameObject m_OrangeLevelPrefab;
    public GameObject m_LevelInfoPrefab = null;

    /// <summary>
    /// Null whenever no effects are held.
    /// </summary>
    List<IFX> m_FxHandlers = null;

    /// <summary>
    /// Anchors in level order; index 0 is LevelMode_1.
    /// </summary>
    List<Transform> m_LevelRoots = new List<Transform>();

    /// <summary>
    /// Default levels are used until InitPoint clears and refills this list.
    /// </summary>
    public List<LevelInfo> m_Levels = new List<LevelInfo>() {
        new LevelInfo() { LevelNum = 1, LevelStatus = EStatus.eFinished, FootNum = 3 },
        new LevelInfo() { LevelNum = 2, LevelStatus = EStatus.eFinished, FootNum = 2 },
        new LevelInfo() { LevelNum = 3, LevelStatus = EStatus.eFinished, FootNum = 1 },
        new LevelInfo() { LevelNum = 4, LevelStatus = EStatus.eFinished, FootNum = 0 },
        new LevelInfo() { LevelNum = 5, LevelStatus = EStatus.eFinished, FootNum = 3 },
        new LevelInfo() { LevelNum = 6, LevelStatus = EStatus.eFinished, FootNum = 2 },
        new LevelInfo() { LevelNum = 7, LevelStatus = EStatus.eFinished, FootNum = 1 },
        new LevelInfo() { LevelNum = 8, LevelStatus = EStatus.eFinished, FootNum = 0 },
        new LevelInfo() { LevelNum = 9, LevelStatus = EStatus.eFinished, FootNum = 3 },
        new LevelInfo() { LevelNum = 10, LevelStatus = EStatus.eCurrent, FootNum = 3 },
        new LevelInfo() { LevelNum = 11, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 12, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 13, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 14, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 15, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 16, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 17, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 18, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 19, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 20, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 21, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 22, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 23, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 24, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 25, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 26, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 27, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 28, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 29, LevelStatus = EStatus.eUnlock, FootNum = 3 },
        new LevelInfo() { LevelNum = 30, LevelStatus = EStatus.eUnlock, FootNum = 3 },
    };

    public class LevelInfo
    {
        public int LevelNum;
        public EStatus LevelStatus;
        public int FootNum;

        /// <summary>
        /// The integer status is cast straight to EStatus with no range check.
        /// </summary>
        public LevelInfo(int levelNum, int levelStatus, int footNum)
        {
            LevelNum = levelNum;
            LevelStatus = (EStatus)levelStatus;
            FootNum = footNum;
        }

        /// <summary>
        /// Needed by the object initializers in the default list.
        /// </summary>
        public LevelInfo()
        {
        }
    }

    /// <summary>
    /// info is a Lua array of rows {levelNum, status, footNum}, read by index.
    /// </summary>
    public void InitPoint(LuaTable info, GameObject prefab)
    {
        m_LevelInfoPrefab = prefab;
        m_Levels.Clear();
        // Lua arrays start at 1, so the loop runs from 1 to Length inclusive.
        for (int i = 1; i <= info.Length; i++)
        {
            LuaTable tlb;
            info.Get<int, LuaTable>(i, out tlb);
            tlb.Get<int, int>(1, out int levelNum);
            tlb.Get<int, int>(2, out int levelStatus);
            tlb.Get<int, int>(3, out int footNum);
            m_Levels.Add(new LevelInfo(levelNum, levelStatus, footNum));
        }
        // Old effects are destroyed before a new handle list is started.
        ClearFxLst();
        m_FxHandlers = new List<IFX>();
        for (int i = 0; i < m_Levels.Count; i++)
        {
            LevelInfo info2 = m_Levels[i];
            // Blue is the fallback for any status the switch does not name.
            GameObject lvRoot = m_BlueLevelPrefab;
            switch (info2.LevelStatus)
            {
                case EStatus.eFinished:
                    lvRoot = m_BlueLevelPrefab;
                    break;
                case EStatus.eCurrent:
                    lvRoot = m_YellowLevelPrefab;
                    break;
                case EStatus.eUnlock:
                    lvRoot = m_GrayLevelPrefab;
                    break;
            }
            // A full three-foot score overrides the status color. In the default list, level 10 is
            // current with 3 feet, so it gets the orange model but still animates and gets the
            // effect.
            if (info2.FootNum == 3)
            {
                lvRoot = m_OrangeLevelPrefab;
            }
            // The anchor is picked by list position (i + 1), not by LevelNum.
            Transform lvTf = m_LevelRoot.transform.Find("LevelMode_" + (i + 1));
            m_LevelRoots.Add(lvTf);
            var tmp = GameObject.Instantiate(lvRoot, Vector3.zero, Quaternion.identity, lvTf);
            // This overload places the object in world space at the origin, so the local pose is
            // reset to sit exactly on the anchor.
            tmp.transform.localPosition = Vector3.zero;
            tmp.transform.localRotation = Quaternion.identity;
            tmp.name = lvTf.name;
            var levelInfo = GameObject.Instantiate(m_LevelInfoPrefab, Vector3.zero, Quaternion.identity, m_LevelInfoRoot.transform);
            // Each new badge moves to first sibling, so the last level ends up first in the
            // hierarchy and is drawn beneath earlier badges.
            levelInfo.transform.SetAsFirstSibling();
            var uam = levelInfo.GetComponent<UIAttachModel>();
            var lvlInfoUpdate = levelInfo.GetComponent<LevelInfoUpdate>();
            // The model prefab must contain a child named Levelmodel_a; the badge follows it and
            // its Animator is toggled.
            Transform modelTf = tmp.transform.Find("Levelmodel_a");
            uam.m_TargetObject = modelTf.gameObject;
            // These fields are set right after Instantiate and before the badge's Start, which
            // reads them to draw the badge.
            lvlInfoUpdate.m_FootNum = info2.FootNum;
            lvlInfoUpdate.m_LevelNum = info2.LevelNum;
            lvlInfoUpdate.m_Status = info2.LevelStatus;
            var ani = modelTf.GetComponent<Animator>();
            // Only the current level's model animates.
            ani.enabled = info2.LevelStatus == EStatus.eCurrent;
            if (info2.LevelStatus == EStatus.eCurrent)
            {
                CRenderObject fxRO = CRenderObject.CreateRenderObject(EnumROType.eEffect3D, lvTf.gameObject, lvTf.name, 1);
                // Slight offset of the effect from the anchor origin.
                fxRO.transform.localPosition = new Vector3(0.0f, 0.01f, 0.015f);
                var fxHandler = CEffectMgr.Inst.AddObjectFXByPath("fx/ui/prefab/juqing_kapai_guanqia.prefab", fxRO, 0, 1, 1);
                m_FxHandlers.Add(fxHandler);
            }
        }
    }

    /// <summary>
    /// Returns the anchor's world position, or Vector3.zero when idx is at or past the end. A
    /// negative idx passes the check and throws on indexing.
    /// </summary>
    public Vector3 GetWayPos(int idx)
    {
        if (m_LevelRoots.Count > idx)
        {
            return m_LevelRoots[idx].position;
        }
        return Vector3.zero;
    }

    void OnDestroy()
    {
        ClearFxLst();
    }

    void ClearFxLst()
    {
        if (m_FxHandlers != null)
        {
            for (int i = 0; i < m_FxHandlers.Count; i++)
            {
                m_FxHandlers[i].Destroy();
            }
        }
        // Nulling the list makes a second call a no-op.
        m_FxHandlers = null;
    }
}
