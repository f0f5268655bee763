/*
 * Pools copies of daPaoTa and jiansuPaoTa in two lists so they can be reused rather than
 * instantiated on each request. Start fills each list with deactivated copies. Each getter scans
 * its own list round-robin from its own cursor and returns the first inactive copy. When no copy
 * is free, it grows the list or returns null. A returned copy is still inactive, so it is handed
 * out again until the caller activates it.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiEnemyPaoTa : MonoBehaviour {


    public static ChuShiEnemyPaoTa chushiEnemyPaoTa;
	public GameObject daPaoTa;
    public GameObject jiansuPaoTa;


    public int pooledAmount = 6;
    public int pooledAmountTeXiao = 6;


    public bool lockPoolSize;
 public bool lockPoolSizeTeXiao;
     List<GameObject> pooledObjects;
    List<GameObject> pooledObjsTeXiao;
 
 	/// <summary>
 	/// Start point of the next scan, one past the slot last handed out, so repeated calls rotate
 	/// through the list.
 	/// </summary>
 	int currentIndex = 0;
	int currentIndexTeXiao = 0;

    int temI;
    int temITeXiao;

 	void Awake(){
        chushiEnemyPaoTa = this; 
	}
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(daPaoTa);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(jiansuPaoTa);
            // Puts each jiansuPaoTa copy at height 1000, keeping the prefab's x and z, before it
            // is deactivated.
            obj.transform.position = new Vector3(obj.transform.position.x,1000,obj.transform.position.z);

            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectDaPaoTa()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
			// Example: with six slots, currentIndex 4, slots 4 and 5 active and slot 0 inactive,
			// temI runs 4, 5, 0. Slot 0 is returned and currentIndex becomes 1.
			temI = (this.currentIndex + i) % this.pooledObjects.Count;

			if (!this.pooledObjects[temI].activeInHierarchy)
            {
				this.currentIndex = (temI + 1) % this.pooledObjects.Count;

				return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(daPaoTa);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
    public GameObject GetPooledObjectJianSuPaoTa()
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
            GameObject obj = (GameObject)GameObject.Instantiate(jiansuPaoTa);
            this.pooledObjsTeXiao.Add(obj);
            return obj;
        }

        return null;
    }
}
