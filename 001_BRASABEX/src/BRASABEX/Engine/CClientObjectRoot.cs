/*
 * Holds one scene-wide instance that exposes the temp-object, hall-card and AR world roots, found
 * by child path in Start.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    public class CClientObjectRoot : MonoBehaviour
    {
        public static CClientObjectRoot Inst;
        public Transform TempObjRoot;
        public Transform HallCardRoot;

        public Transform ARWroldRoot;


        void Awake()
        {
            // The roots stay null until Start, which runs after every Awake.
            Utilities.CheckMultipleInst(Inst);
            Inst = this;
        }

        // Use this for initialization
        void Start()
        {
            TempObjRoot = transform.Find("TempObj");
            HallCardRoot= transform.Find("Canvas/HallCardRoot");
            ARWroldRoot = transform.parent.Find("AR/WorldRoot");
        }
    }
}
