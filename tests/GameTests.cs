/*
 * Runs the example scene frame by frame and asserts on its status lines, then checks that the pool
 * hands a despawned object back.
 */
using UnityEngine;
using Xunit;
using static Program;

public class GameTests
{
    [Fact]
    public void SceneRunsTheChestTheCameraAndTheTutorial()
    {
        Scene();
        Frame(-6);
        // Layer 4 is outside the chest's mask 8, so the chest stays Idle.
        player.layer = 4;
        Assert.Contains("camera <0, 5, -11>, chest Idle", Frame(-4));
        player.layer = 3;
        Frame(-3);
        Frame(-3);
        Assert.StartsWith("timeScale 0, page1 True", Frame(-3, true));
        Frame(-3);
        Frame(-3);
        // Expects 4 to 10 spawned objects at 1.x or 2.0 from the origin, followed by one at the
        // origin.
        Assert.Matches(@"<0, -0\.5, 0> True, spawned( 1\.\d| 2\.0){4,10} 0\.0$", Frame(-3));
        Assert.Contains("0> False", Frame(-3));
    }

    [Fact]
    public void PoolSpawnsADespawnedObjectAgain()
    {
        GameObject prefab = new(), item = SimplePool.Spawn(prefab, default, default, true);
        SimplePool.Despawn(item);
        Assert.Same(item, SimplePool.Spawn(prefab, default, default, true));
        Assert.True(item.activeSelf);
    }
}
