/*
 * Keeps one pool of machine-gun bullets: twelve inactive copies by default, built in Start and
 * published through the static field in Awake. GetJiQiangTaZiDan scans round-robin from its cursor
 * for a copy that is not active in the hierarchy. When all are busy, it grows the pool, and it
 * returns null only when lockPoolSize is set.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Machine-gun turret bullet pool, handed out round-robin like the turret pools.
/// </summary>
public class ChuShiJiQiangTaZiDan : MonoBehaviour {

    public static ChuShiJiQiangTaZiDan chushijiqiangtaZiDan;
    public GameObject ziDan;
    public int pooledAmount = 12;
    public bool lockPoolSize;
    List<GameObject> pooledObjects;
    int currentIndex = 0;
    int temI;

    void Awake()
    {
        chushijiqiangtaZiDan = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ziDan);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }
    }
    public GameObject GetJiQiangTaZiDan()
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

        // A locked pool never grows, so callers can get null while all copies are out.
        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(ziDan);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
}
