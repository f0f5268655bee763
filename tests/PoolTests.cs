/*
 * Builds a new ChuShiEnemyWuQi pool of three copies of an existing pool's Jian and checks
 * GetPooledObjectJian: it hands out inactive objects in turn, skips active ones, adds an object
 * when all are active, and returns null once lockPoolSize is set.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PoolTests
{
    [Fact]
    public void PoolHandsOutRoundRobinGrowsWhenFullAndReturnsNullWhenLocked()
    {
        Play.Battle(0);
        var pool = new GameObject("ChuShiEnemyWuQi3").AddComponent<ChuShiEnemyWuQi>();
        pool.Jian = Object.FindObjectsOfType<ChuShiEnemyWuQi>()[0].Jian;
        pool.xiaoXiongZD = pool.Jian;
        pool.pooledAmountJian = 3;
        // One step lets the new pool fill itself before the first request.
        Engine.Step(Play.Dt);

        var a = pool.GetPooledObjectJian();
        var b = pool.GetPooledObjectJian();
        var c = pool.GetPooledObjectJian();
        Assert.Equal(3, new[] { a, b, c }.Distinct().Count());
        Assert.Same(a, pool.GetPooledObjectJian());
        b.SetActive(true);
        Assert.Same(c, pool.GetPooledObjectJian());
        Assert.Same(a, pool.GetPooledObjectJian());

        a.SetActive(true);
        c.SetActive(true);
        var grown = pool.GetPooledObjectJian();
        Assert.DoesNotContain(grown, new[] { a, b, c });
        grown.SetActive(true);
        pool.lockPoolSize = true;
        Assert.Null(pool.GetPooledObjectJian());
    }
}
