/*
 * Scrolls two UI background parts to the right by moveFactor every frame. After each moveMaxDis of
 * travel, it puts the part at the front of partLst back at startPoint and reverses the list, so
 * the two parts take turns being reset.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 背景无限移动
/// </summary>
public class InfinityMove : MonoBehaviour
{

    public RectTransform part1;//两个部分的背景
    public RectTransform part2;

    public float moveFactor;
    public float moveMaxDis;
    /// <summary>
    /// Distance moved since the last reset, growing by moveFactor per frame.
    /// </summary>
    private float moveDis = 0;

    public Vector3 startPoint;

    private List<RectTransform> partLst = new List<RectTransform>(2);

    // Use this for initialization
    void Start()
    {
        partLst.Add(part1);
        partLst.Add(part2);
    }

    // Update is called once per frame
    void Update()
    {
        moveDis += moveFactor;
        if (moveDis > moveMaxDis)
        {
            partLst[0].anchoredPosition3D = startPoint;
            moveDis = 0;
            partLst.Reverse();
        }
        part1.Translate(Vector3.right * moveFactor, Space.Self);
        part2.Translate(Vector3.right * moveFactor, Space.Self);
    }
}
