/*
 * Keeps two reuse pools, one of gongjiPaoTa copies and one of jiQiangPaoTa copies, reachable
 * through the static chushiEnemyPaoTa1 handle set in Awake. Start creates each list with its
 * configured number of deactivated copies. GetPooledObjectGongjiPaota and
 * GetPooledObjectJiQiangPaoTa each walk only their own list from a separate cursor. A copy counts
 * as free when it is not activeInHierarchy, so activating it takes it out of the pool and
 * deactivating it returns it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiEnemyPaoTa1 : MonoBehaviour
{


    public static ChuShiEnemyPaoTa1 chushiEnemyPaoTa1;

    public GameObject gongjiPaoTa;
    public GameObject jiQiangPaoTa;
    /// <summary>
    /// Read only once, in Start; changing these at runtime does not resize existing lists.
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
        chushiEnemyPaoTa1 = this;
    }
    /// <summary>
    /// The getters index lists created here, so they need Start to have run first.
    /// </summary>
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(gongjiPaoTa);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(jiQiangPaoTa);
            obj.transform.position = new Vector3(obj.transform.position.x, 1000, obj.transform.position.z);
            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectGongjiPaota()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;

                return this.pooledObjects[temI];
            }
        }

        // Reached only when every slot is active. With the lock off, the list grows by one
        // permanent copy, which is returned as instantiated rather than deactivated.
        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(gongjiPaoTa);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
    public GameObject GetPooledObjectJiQiangPaoTa()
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
            GameObject obj = (GameObject)GameObject.Instantiate(jiQiangPaoTa);
            this.pooledObjsTeXiao.Add(obj);
            return obj;
        }

        return null;
    }

}
