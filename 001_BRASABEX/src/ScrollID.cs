/*
 * Holds a list position where -1 means unset, and ResetID puts it back to -1.
 */
using UnityEngine;

public class ScrollID : MonoBehaviour
{
    public int id = -1;

    public void ResetID()
    {
        id = -1;
    }
}
