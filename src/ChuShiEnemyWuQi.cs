/*
 * Pools Jian and xiaoXiongZD copies for reuse, exposed through the static chuShiEnemyWuQi handle
 * assigned in Awake. Start instantiates pooledAmountJian and pooledAmountXXZD deactivated copies.
 * GetPooledObjectJian and GetPooledObjectZiBao each search their own list round-robin for a copy
 * not active in the hierarchy. Unlike the second pools in the other classes here, xiaoXiongZD
 * copies keep their prefab position when pooled.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiEnemyWuQi : MonoBehaviour {

    public GameObject Jian;
    public GameObject xiaoXiongZD;

    public static ChuShiEnemyWuQi chuShiEnemyWuQi;


    public int pooledAmountJian = 6;
    public int pooledAmountXXZD = 6;


    public bool lockPoolSize;
    /// <summary>
    /// Governs growth of the xiaoXiongZD list only; lockPoolSize governs the Jian list.
    /// </summary>
    public bool lockPoolSizeXXZD;
    List<GameObject> pooledObjects;
    List<GameObject> pooledObjsXXZD;

    int currentIndex = 0;
    int currentIndexTeXiao = 0;

    int temI;
    int temITeXiao;



    void Awake()
    {
        chuShiEnemyWuQi = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountJian; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(Jian);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsXXZD = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountXXZD; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(xiaoXiongZD);
            obj.SetActive(false);
            this.pooledObjsXXZD.Add(obj);
        }
    }
    public GameObject GetPooledObjectJian()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            // Modulo wraps the scan: with Count 6 and currentIndex 5, temI takes 5, 0, 1, 2, 3, 4,
            // checking each slot once.
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;

                return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(Jian);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
    /// <summary>
    /// With an empty list the loop does nothing and the call goes straight to the growth check.
    /// </summary>
    public GameObject GetPooledObjectZiBao()
    {
        for (int i = 0; i < this.pooledObjsXXZD.Count; i++)
        {
            temITeXiao = (this.currentIndexTeXiao + i) % this.pooledObjsXXZD.Count;

            if (!this.pooledObjsXXZD[temITeXiao].activeInHierarchy)
            {
                this.currentIndexTeXiao = (temITeXiao + 1) % this.pooledObjsXXZD.Count;

                return this.pooledObjsXXZD[temITeXiao];
            }
        }

        if (!this.lockPoolSizeXXZD)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(xiaoXiongZD);
            this.pooledObjsXXZD.Add(obj);
            return obj;
        }

        return null;
    }
}
