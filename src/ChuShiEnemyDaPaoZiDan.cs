/*
 * Keeps two pools, shells and blasts, each made of inactive copies built in Start (six of each by
 * default), and hands them out round-robin. Awake publishes the instance through the static field.
 * A getter must not run before Start has built its list. Each getter scans from its cursor,
 * wrapping around, for a copy that is not active in the hierarchy, and moves the cursor past it.
 * When all copies are busy, it adds a new one unless its lock is set, in which case it returns
 * null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Cannon shell and blast pools, handed out round-robin like the turret pools.
/// </summary>
public class ChuShiEnemyDaPaoZiDan : MonoBehaviour {

    public static ChuShiEnemyDaPaoZiDan chushiEnemyDaPaoZiDan;
    public GameObject daPaoZiDan;
    public GameObject daPaoTeXiao;

    /// <summary>
    /// Read only in Start, so changing these later does not resize the pools.
    /// </summary>
    public int pooledAmount = 6;
    public int pooledAmountTeXiao = 6;

    public bool lockPoolSize;
    public bool lockPoolSizeTeXiao;
    List<GameObject> pooledObjects;
    List<GameObject> pooledObjsTeXiao;

    int currentIndex = 0;
    int currentIndexTeXiao = 0;

    int temI;
    int temITeXiao;

    void Awake()
    {
        chushiEnemyDaPaoZiDan = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(daPaoZiDan);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(daPaoTeXiao);
            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectDaPaoZiDan()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            // With six copies and the cursor at 4, the scan tries 4, 5 and then 0. If 0 is the
            // first inactive copy, it is returned and the cursor becomes 1.
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;

                return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(daPaoZiDan);
            // The added copy stays in the list, so later scans can reuse it once it is hidden
            // again.
            this.pooledObjects.Add(obj);
            return obj;
        }

        // Reached only when every copy is active and the pool is locked.
        return null;
    }
    public GameObject GetPooledObjectDaPaoTeXiao()
    {
        for (int i = 0; i < this.pooledObjsTeXiao.Count; i++)
        {
            temITeXiao = (this.currentIndexTeXiao + i) % this.pooledObjsTeXiao.Count;

            if (!this.pooledObjsTeXiao[temITeXiao].activeInHierarchy)
            {
                this.currentIndexTeXiao = (temITeXiao + 1) % this.pooledObjsTeXiao.Count;

                return this.pooledObjsTeXiao[temITeXiao];
            }
        }

        if (!this.lockPoolSizeTeXiao)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(daPaoTeXiao);
            this.pooledObjsTeXiao.Add(obj);
            return obj;
        }

        return null;
    }
}
