/*
 * Builds a scene on the stub engine: a player, a chest Spawner with an Animator, a camera with
 * StayOffset targeting the player's transform, and a Tutorial. Frame places the player at a given
 * z, ticks half a second and reports the state as one line. Main repeats Frame with z rising by
 * one until the chest object is inactive.
 */
using System.Linq;
using UnityEngine;

public static class Program
{
    public static GameObject player, camera;
    public static Spawner chest;
    public static Tutorial tutorial;

    public static void Scene()
    {
        // Resets the registry so a repeated Scene starts from an empty list; the Skip(8) in Frame
        // counts on the objects made here filling the head of that list.
        GameObject.all = [];
        player = new() { layer = 3 };
        player.AddComponent<Collider>();
        chest = new GameObject().AddComponent<Spawner>();
        chest.gameObject.AddComponent<Animator>().transitions[("Idle", "Open")] = "DoSpawn";
        // Mask 8 is bit 3, the player's layer 3, under the stub's 1 << layer test.
        chest.triggerMask = (LayerMask)8;
        chest.spawnables = [new() { prefab = new() }, new() { prefab = new(), weight = 2 }];
        chest.alsoSpawn = new();
        camera = new() { transform = { position = new(0, 5, -13) } };
        camera.AddComponent<StayOffset>().target = player.transform;
        tutorial = new GameObject().AddComponent<Tutorial>();
        tutorial.page1 = new() { activeSelf = false };
    }

    public static string Frame(float z, bool tutorialShown = false)
    {
        player.transform.position = new(0, 0, z);
        tutorial.gameObject.SetActive(tutorialShown);
        GameObject.Tick(0.5f);
        return $"timeScale {Time.timeScale}, page1 {tutorial.page1.activeSelf}, camera {camera.transform.position}, chest {chest.GetComponent<Animator>().state} {chest.transform.position} {chest.gameObject.activeSelf}, spawned{string.Concat(GameObject.all.Skip(8).Select(item => $" {item.transform.position.Length():F1}"))}";
    }

    static void Main()
    {
        Scene();
        for (int z = -8; chest.gameObject.activeSelf; z++) System.Console.WriteLine(Frame(z, z == -8));
    }
}
