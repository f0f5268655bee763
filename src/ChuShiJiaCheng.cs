/*
 * Pools jiGuang and ZiBao copies so they can be reused, with the static chushiJiaCheng handle
 * assigned in Awake as the access point. Start creates pooledAmount jiGuang copies and
 * pooledAmountTeXiao ZiBao copies, all deactivated in place. Each getter returns the first
 * inactive copy at or after its cursor, wrapping around the list. It instantiates a new copy only
 * when the matching lock flag is off.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiJiaCheng : MonoBehaviour
{


    public static ChuShiJiaCheng chushiJiaCheng;
    public GameObject jiGuang;
    public GameObject ZiBao;
    public int pooledAmount = 6;
    public int pooledAmountTeXiao = 6;


    public bool lockPoolSize;
    public bool lockPoolSizeTeXiao;
    List<GameObject> pooledObjects;
    List<GameObject> pooledObjsTeXiao;

    int currentIndex = 0;
    int currentIndexTeXiao = 0;

    /// <summary>
    /// Scratch indices written before each read inside a getter; their values between calls have no
    /// meaning.
    /// </summary>
    int temI;
    int temITeXiao;

    void Awake()
    {
        chushiJiaCheng = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(jiGuang);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ZiBao);
            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectJiGuang()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            // activeInHierarchy also counts inactive parents, so a copy re-parented under an
            // inactive object is treated as free.
            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;

                return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            // The new copy is added at the end of the list and does not move currentIndex.
            GameObject obj = (GameObject)GameObject.Instantiate(jiGuang);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
    public GameObject GetPooledObjectZiBao()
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
            GameObject obj = (GameObject)GameObject.Instantiate(ZiBao);
            this.pooledObjsTeXiao.Add(obj);
            return obj;
        }

        return null;
    }
}
