/*
 * Remembers the last path or URL asked for on this object, so an older asynchronous load that
 * finishes late can see it is stale and drop its result.
 */
using UnityEngine;

public class KeyInfo : MonoBehaviour
{
    public string KeyValue;
}
