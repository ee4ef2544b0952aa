/*
 * Keeps one pool per prefab: Spawn reuses a despawned copy of the prefab or instantiates a new one,
 * Despawn deactivates a spawned copy and keeps it for the next Spawn. Objects it never spawned are
 * destroyed instead.
 */
using System.Collections.Generic;
using UnityEngine;

public static class SimplePool
{
    private static readonly Dictionary<GameObject, Stack<GameObject>> s_Free = new Dictionary<GameObject, Stack<GameObject>>();
    private static readonly Dictionary<GameObject, GameObject> s_PrefabOf = new Dictionary<GameObject, GameObject>();

    public static GameObject Spawn(GameObject prefab, Vector3 pos, Quaternion rot)
    {
        Stack<GameObject> free;
        if (!s_Free.TryGetValue(prefab, out free))
        {
            free = new Stack<GameObject>();
            s_Free.Add(prefab, free);
        }
        GameObject go = null;
        while (go == null && free.Count > 0)
        {
            go = free.Pop();
        }
        if (go == null)
        {
            go = Object.Instantiate(prefab, pos, rot);
            s_PrefabOf[go] = prefab;
        }
        else
        {
            go.transform.position = pos;
            go.transform.rotation = rot;
        }
        go.SetActive(true);
        return go;
    }

    public static void Despawn(GameObject go)
    {
        GameObject prefab;
        if (go == null)
        {
            return;
        }
        if (!s_PrefabOf.TryGetValue(go, out prefab))
        {
            Object.Destroy(go);
            return;
        }
        Stack<GameObject> free = s_Free[prefab];
        go.SetActive(false);
        if (!free.Contains(go))
        {
            free.Push(go);
        }
    }
}
