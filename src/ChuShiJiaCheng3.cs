/*
 * Pools ZhenKai and HuoQiu copies behind the static chushiJiaCheng3 handle set in Awake. Start
 * fills both lists with deactivated copies, moving each HuoQiu copy to y = 1000 first. The getters
 * then return the next inactive copy from their list, starting after the last one handed out. If
 * every copy is active, a new one is instantiated and kept, or null is returned when that list's
 * lock flag is set.
 */
using System.Collections.Generic;
using UnityEngine;

public class ChuShiJiaCheng3 : MonoBehaviour
{

    public static ChuShiJiaCheng3 chushiJiaCheng3;
    public GameObject ZhenKai;
    public GameObject HuoQiu;

    public int pooledAmount = 6;
    public int pooledAmountTeXiao = 6;


    public bool lockPoolSize;
    public bool lockPoolSizeTeXiao;
    List<GameObject> pooledObjects;
    List<GameObject> pooledObjsTeXiao;

    int currentIndex = 0;
    /// <summary>
    /// Each list keeps its own cursor, so requests on one pool never shift where the other starts
    /// scanning.
    /// </summary>
    int currentIndexTeXiao = 0;

    int temI;
    int temITeXiao;

    void Awake()
    {
        chushiJiaCheng3 = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ZhenKai);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }

        this.pooledObjsTeXiao = new List<GameObject>();
        for (int i = 0; i < this.pooledAmountTeXiao; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(HuoQiu);
            obj.transform.position = new Vector3(obj.transform.position.x, 1000, obj.transform.position.z);

            obj.SetActive(false);
            this.pooledObjsTeXiao.Add(obj);
        }
    }
    public GameObject GetPooledObjectZhenKai()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                // Example: with Count 4, currentIndex 3 and slot 3 free, slot 3 is returned and (3
                // + 1) % 4 resets currentIndex to 0.
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;

                return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ZhenKai);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
    public GameObject GetPooledObjectHuoQiu()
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
            // This copy skips the y = 1000 placement done in Start.
            GameObject obj = (GameObject)GameObject.Instantiate(HuoQiu);
            this.pooledObjsTeXiao.Add(obj);
            return obj;
        }

        return null;
    }
}
