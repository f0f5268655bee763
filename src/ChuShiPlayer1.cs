/*
 * Keeps a pool of laser copies, three by default, built inactive in Start and reached through the
 * static field set in Awake. GetPlayer1JG scans round-robin from its cursor for an inactive copy.
 * When all are busy, it adds a copy unless lockPoolSize is set, in which case it returns null.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Mage laser (Player1JGGJ) pool. Its caller only places the laser, so the pool activates it.
/// </summary>
public class ChuShiPlayer1 : MonoBehaviour {

    public static ChuShiPlayer1 chuShiPlayer1;
    public GameObject player1JG;
    public int pooledAmount = 3;
    public bool lockPoolSize;
    List<GameObject> pooledObjects;
    int currentIndex = 0;
    int temI;

    void Awake()
    {
        chuShiPlayer1 = this;
    }
    void Start()
    {
        this.pooledObjects = new List<GameObject>();
        for (int i = 0; i < this.pooledAmount; i++)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(player1JG);
            obj.SetActive(false);
            this.pooledObjects.Add(obj);
        }
    }
    public GameObject GetPlayer1JG()
    {
        for (int i = 0; i < this.pooledObjects.Count; i++)
        {
            temI = (this.currentIndex + i) % this.pooledObjects.Count;

            if (!this.pooledObjects[temI].activeInHierarchy)
            {
                // The cursor moves past the copy handed out, so the next call starts at the
                // following slot.
                this.currentIndex = (temI + 1) % this.pooledObjects.Count;
                this.pooledObjects[temI].SetActive(true);
                return this.pooledObjects[temI];
            }
        }

        if (!this.lockPoolSize)
        {
            GameObject obj = (GameObject)GameObject.Instantiate(player1JG);
            this.pooledObjects.Add(obj);
            return obj;
        }

        return null;
    }
}
