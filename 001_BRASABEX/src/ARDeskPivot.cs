/*
 * Marks the AR card table and holds its anchor points: one seat per player, each with its skip
 * image and draw-card text, and the areas where cards are created, piled and played and where
 * gifts land. Seat indexes are local, counted from 0.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ARDeskPivot : MonoBehaviour
{
    public List<Transform> _SeatList = new List<Transform>();
    public Transform _CreateCardArea;
    public Transform _CardPileCardArea;
    public Transform _CenterCardArea;
    public Transform _GiftArea;

    public static ARDeskPivot Inst { get; private set; }

    private void Awake()
    {
        Inst = this;
    }

    private void OnDestroy()
    {
        if (Inst == this)
            Inst = null;
    }

    public Image GetSkipImage(int localIdx)
    {
        return GetSeatComponent<Image>(localIdx, "Canvas/Img_EffectSkip");
    }

    public Text GetDrawCardText(int localIdx)
    {
        return GetSeatComponent<Text>(localIdx, "Canvas/Text_EffectDrawCard");
    }

    private T GetSeatComponent<T>(int localIdx, string path) where T : Component
    {
        if (localIdx < 0 || localIdx >= _SeatList.Count || _SeatList[localIdx] == null)
        {
            Debugger.LogErrorFormat("ARDeskPivot: no seat {0}", localIdx);
            return null;
        }
        Transform child = _SeatList[localIdx].Find(path);
        return child != null ? child.GetComponent<T>() : null;
    }
}
