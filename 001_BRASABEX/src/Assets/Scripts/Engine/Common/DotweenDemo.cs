/*
 * Starts looping tweens once in Start. The target transform travels forever along a closed path
 * through the waypoints. The first material of targetMat ping-pongs its color and emission and
 * keeps scrolling its texture offset. The three material tweens and the material instance are kept
 * in fields so OnDestroy can kill and destroy them.
 */
using UnityEngine;
using DG.Tweening;
using BRASABEX.Game;

namespace Assets.Scripts.Engine.Common
{
    class DotweenDemo : MonoBehaviour
    {

        public GameObject targetMat;
        public Color toColorMat;

        private Tween colorTween;
        private Tween emissionTween;
        private Tween offsetTween;
        private Material mat;
        


        public Transform target;
        public PathType pathType = PathType.CatmullRom;

        public Vector3[] waypoints = new Vector3[]
        {
        new Vector3(-0.1600456f, 6.08342f, 4.091033f),
        new Vector3(-0.601099f, 3.62583f, 4.585644f),
        new Vector3(-0.7716999f, 3.670125f, 5.471245f),
        new Vector3(-0.1890011f, 4.928549f, 5.897391f),
        new Vector3(1.823636f, 6.629008f, 4.50497f),
        new Vector3(1.076195f, 5.754259f, 4.593299f),
        new Vector3(0.417979f, 5.10138f, 4.898045f)
        };
        void OnDestroy()
        {
            colorTween?.Kill();
            emissionTween?.Kill();
            offsetTween?.Kill();
            if (mat != null)
            {
                Destroy(mat);
            }
        }

        void Start()
        {

            // SetOptions(true) closes the path so each 10-second lap ends back at the first
            // waypoint, and SetLookAt(0.001f) turns the target toward a point just ahead on the
            // path.
            Tween tween = target.DOLocalPath(waypoints, 10, pathType, PathMode.Full3D).SetOptions(true)
                .SetLookAt(0.001f)
                .SetEase(Ease.Linear).SetLoops(-1);


            // Renderer.materials hands back per-renderer material instances, which is why
            // OnDestroy destroys mat.
            mat = targetMat.GetComponent<MeshRenderer>().materials[0];
            colorTween = mat.DOColor(toColorMat, 5).SetLoops(-1, LoopType.Yoyo);
            emissionTween = mat.DOColor(new Color(0, 0, 0, 0), "_EmissionColor", 5).SetLoops(-1, LoopType.Yoyo);

            // Incremental loops add another (1,1) each 5-second cycle, so the offset keeps growing
            // instead of snapping back.
            offsetTween = mat.DOOffset(new Vector2(1, 1), 5).SetEase(Ease.Linear).SetLoops(-1, LoopType.Incremental);

        }

       
    }
}
