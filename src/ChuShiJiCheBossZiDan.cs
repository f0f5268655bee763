/*
 * Holds two reuse pools, zidan copies and dilei copies, behind the static chushiJiCheBOSSzidan
 * handle set in Awake. Start fills both lists with deactivated copies, lifting each dilei copy to
 * y = 1000 first. GetPooledObjectJiCheZiDan and GetPooledObjectJiCheDiLei hand out the next
 * inactive copy from their own list, rotating from a per-list cursor. When all copies are active,
 * they add a fresh copy or return null.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiJiCheBossZiDan : MonoBehaviour {


    public static ChuShiJiCheBossZiDan chushiJiCheBOSSzidan;
    public GameObject zidan;
    public GameObject dilei;
    /// <summary>
    /// Initial sizes of the zidan and dilei lists. A value of 0 leaves the list empty, so the first
    /// request goes to the growth path.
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
        chushiJiCheBOSSzidan = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(zidan);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(dilei);
            obj.transform.position = new Vector3(obj.transform.position.x, 1000, obj.transform.position.z);
            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectJiCheZiDan()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                // Advancing past the returned slot spreads reuse across the list instead of always
                // taking the lowest free index.
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;

                return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(zidan);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
    public GameObject GetPooledObjectJiCheDiLei()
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

        // With lockPoolSizeTeXiao set and every dilei copy active, the caller receives null.
        if (!this.lockPoolSizeTeXiao)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(dilei);
            this.pooledObjsTeXiao.Add(obj);
            return obj;
        }

        return null;
    }
}
