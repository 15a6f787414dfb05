/*
 * Recycles objects per prefab. Spawn reuses a despawned instance of the same prefab, or
 * instantiates one, and records which prefab it came from. Despawn deactivates an object and pools
 * it only if it was recorded.
 */
using System.Collections.Generic;
using UnityEngine;

public static class SimplePool
{
    static Dictionary<GameObject, GameObject> prefabs = [];
    static List<GameObject> despawned = [];

    public static GameObject Spawn(GameObject prefab, Vector3 position, Quaternion rotation, bool active)
    {
        GameObject spawned;

        spawned = despawned.Find(pooled => prefabs[pooled] == prefab) ?? Object.Instantiate(prefab, position, rotation);
        prefabs[spawned] = prefab;
        despawned.Remove(spawned);
        // Rotation reaches only new instances; reused ones get just the position.
        spawned.transform.position = position;
        spawned.SetActive(active);
        return spawned;
    }

    public static void Despawn(GameObject spawned)
    {
        spawned.SetActive(false);
        if (prefabs.ContainsKey(spawned)) despawned.Add(spawned);
    }
}
