/*
 * Keeps reuse pools of jiaSu and ZiBaoTeXiao copies, reachable through the static chushiJiaCheng1
 * handle from Awake. Start builds both lists, parking each ZiBaoTeXiao copy at y = 1000 before
 * deactivating it. GetPooledObjectJiGuang serves the jiaSu list and GetPooledObjectZiBao serves
 * the ZiBaoTeXiao list. Both rotate from their own cursor and grow or return null when everything
 * is in use.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiJiaCheng1: MonoBehaviour
{


    /// <summary>
    /// Assigned in Awake, which runs before any Start, so other scripts can take the handle in
    /// their own Start. The lists, though, only exist after this component's Start.
    /// </summary>
    public static ChuShiJiaCheng1 chushiJiaCheng1;
    public GameObject jiaSu;
    public GameObject ZiBaoTeXiao;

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
        chushiJiaCheng1 = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(jiaSu);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ZiBaoTeXiao);
            obj.transform.position = new Vector3(obj.transform.position.x, 1000, obj.transform.position.z);

            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectJiGuang()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                // Example: with Count 3, currentIndex 0, slot 0 active and slot 1 inactive, slot 1
                // is returned and currentIndex becomes 2.
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;

                return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(jiaSu);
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

        // Growth uses ZiBaoTeXiao, the same prefab Start pooled.
        if (!this.lockPoolSizeTeXiao)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ZiBaoTeXiao);
            this.pooledObjsTeXiao.Add(obj);
            return obj;
        }

        return null;
    }
}
