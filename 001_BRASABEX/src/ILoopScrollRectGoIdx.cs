/*
 * A loop scroll list's row that tells which data index it shows and on which GameObject, so a row
 * can be found by its index among the recycled cells.
 */
using UnityEngine;

public interface ILoopScrollRectGoIdx
{
    int GetIndex();
    GameObject GetGo();
}
