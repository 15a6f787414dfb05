/*
 * Waits until a collider on triggerMask comes within triggerRadius while layer 0 of the Animator
 * is in "Idle", then fires "Open". Once the animation reaches "DoSpawn", it spawns a random number
 * of weighted prefabs around itself and starts a two-second countdown. It sinks during the last
 * second and then returns itself to the pool.
 */
using UnityEngine;

public class Spawner : MonoBehaviour
{
    
    public LayerMask triggerMask;
    public Spawnable[] spawnables;
    public GameObject alsoSpawn;

    public float triggerRadius = 5.0f;
    /// <summary>
    /// A positive value means spawning already happened. Each frame then only counts down, so no
    /// more overlap checks run.
    /// </summary>
    private float despawnTime;
    private float spawnDistMin = 1.0f;
    private float spawnDistMax = 2.0f;
    public int spawnMin = 4, spawnMax = 10;


    void Update()
    {
        if (despawnTime > 0)
        {
            despawnTime -= Time.deltaTime;

            if (despawnTime <= 0) SimplePool.Despawn(gameObject);
            else if (despawnTime < 1.0f) transform.position += Vector3.down * Time.deltaTime;
            
        }
        else
        {
            Collider[] cols;
            AnimatorStateInfo state;
            state = GetComponent<Animator>().GetCurrentAnimatorStateInfo(0);
            if (state.IsName("Idle"))
            {
                cols = Physics.OverlapSphere(transform.position, triggerRadius, (int)triggerMask);
                if (cols.Length > 0)
                {
                    GetComponent<Animator>().SetTrigger("Open");
                }
            }
            else if (GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("DoSpawn"))
            {
                SpawnAll();
                // Without this, every frame spent in "DoSpawn" would spawn another batch.
                despawnTime = 2.0f;
            }
        }
    }

    void SpawnAll()
    {
        int number;

        // The integer Random.Range excludes its upper bound, so the +1 makes spawnMax reachable; 4
        // and 10 give 4 to 10.
        number = Random.Range(spawnMin, spawnMax + 1);

        for (int i = 0; i < number; i++)
        {
            SpawnOne();
        }

        if (alsoSpawn != null)
        {
            Instantiate(alsoSpawn, transform.position, Quaternion.identity);
        }
    }

    void SpawnOne()
    {
        int random;
        Quaternion randomRot;
        Vector3 randomOffset;

        random = 0;
        foreach (Spawnable spawnable in spawnables)
        {
            // Each entry gets weight+1 slots, so zero weights can still be picked. For example,
            // weights 0 and 2 give 4 slots: a roll of 0 picks the first, and 1 to 3 pick the
            // second.
            random += spawnable.weight + 1;
        }
        random = Random.Range(0, random);

        foreach (Spawnable spawnable in spawnables)
        {
            random -= spawnable.weight + 1;
            if(random < 0)
            {
                // Only the yaw is kept, so spawns stay upright and land level with the spawner, 1
                // to 2 units away.
                randomRot = Quaternion.Euler(0, Random.rotation.eulerAngles.y, 0);
                randomOffset = randomRot * Vector3.forward * Random.Range(spawnDistMin, spawnDistMax);
                SimplePool.Spawn(spawnable.prefab, transform.position +  randomOffset, randomRot, true);
                break;
            }
        }
    }
}
