/*
 * Pools ShanDianLian and XiShou copies for reuse, accessed through the static chushiJiaCheng2
 * handle assigned in Awake. Start instantiates each list's configured count, deactivating every
 * copy and lifting XiShou copies to y = 1000 first. GetPooledObjectShanDianLian and
 * GetPooledObjectXiShou search round-robin for an inactive copy. Whether an exhausted list grows
 * is set per list by lockPoolSize and lockPoolSizeTeXiao.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiJiaCheng2 : MonoBehaviour
{


    public static ChuShiJiaCheng2 chushiJiaCheng2;
    public GameObject ShanDianLian;
    public GameObject XiShou;

    public int pooledAmount = 6;
    public int pooledAmountTeXiao = 6;


    /// <summary>
    /// False by default, so both lists grow without bound when every copy stays active.
    /// </summary>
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
        chushiJiaCheng2 = this ;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ShanDianLian);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(XiShou);
            // Only the y coordinate changes; x and z come from the prefab's own position.
            obj.transform.position = new Vector3(obj.transform.position.x, 1000, obj.transform.position.z);
            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectShanDianLian()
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

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ShanDianLian);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
    public GameObject GetPooledObjectXiShou()
    {
        for (int i = 0; i < this.pooledObjsTeXiao.Count; i++)
        {
            // The loop runs Count times, so each slot is checked exactly once per call before
            // growth is considered.
            temITeXiao = (this.currentIndexTeXiao + i) % this.pooledObjsTeXiao.Count;

            if (!this.pooledObjsTeXiao[temITeXiao].activeInHierarchy)
            {
                this.currentIndexTeXiao = (temITeXiao + 1) % this.pooledObjsTeXiao.Count;

                return this.pooledObjsTeXiao[temITeXiao];
            }
        }

        if (!this.lockPoolSizeTeXiao)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(XiShou);
            this.pooledObjsTeXiao.Add(obj);
            // Overflow copies stay in the list for the rest of the component's life, raising the
            // count that every later scan walks.
            return obj;
        }

        return null;
    }
}
