/*
 * Keeps two pools of prefab clones, one cloned from bangshou and one from ZiDan, and exposes them
 * through a static reference set in Awake. Start fills each pool with deactivated clones. A caller
 * takes an object from a getter, activates it, and returns it by deactivating it. Each getter
 * scans round-robin from a saved cursor for an inactive object. When none is free, it either grows
 * the pool with a new clone or returns null if that pool's size is locked. The lists are created
 * in Start, so the getters only work after Start has run.
 */
using System.Collections.Generic; 
using UnityEngine; 
using UnityEngine.UI;
using UnityEngine.AI;

public class ChuShiXiangZiBS : MonoBehaviour
{ 
    /// <summary>
    /// Awake sets this to the most recently awakened instance, so only one pool owner is reachable.
    /// </summary>
    public static ChuShiXiangZiBS chushiXiangZibs;
    public GameObject bangshou;
    public GameObject ZiDan;
    public int pooledAmount = 6;  
    public int pooledAmountTeXiao = 6;  
    public bool lockPoolSize;
    public bool lockPoolSizeTeXiao;
    
    private List<GameObject> pooledObjects;  
    private List<GameObject> pooledObjsTeXiao;  
    /// <summary>
    /// Index where the next scan starts. It is kept in range 0..Count-1 by the modulo below.
    /// </summary>
    private int currentIndex;
    private int currentIndexTeXiao;
    private int temI;
    private int temITeXiao;



    void Awake()
    {
        chushiXiangZibs  = this;
    } 

    void Start()
    {
        pooledObjects = new List < GameObject > ();
        
        for (int i = 0; i < pooledAmount; i++)
        {
            GameObject obj = (GameObject) Instantiate(bangshou);
            obj.SetActive(false);
            pooledObjects.Add(obj);
        }

        pooledObjsTeXiao = new List < GameObject > ();
        for (int j = 0; j < pooledAmountTeXiao; j++)
        {
            GameObject obj1 = (GameObject) Instantiate(ZiDan);
            obj1.SetActive(false);
            pooledObjsTeXiao.Add(obj1);
        }
    } 

    public GameObject GetPooledObjectBangShou()
    {
        for (int i = 0; i < pooledObjects.Count; i++)
        {
            // With Count 6 and currentIndex 4, the scan visits indices 4, 5, 0, 1, 2, 3 in that
            // order.
            temI = (currentIndex + i) % pooledObjects.Count;
            if (!pooledObjects[temI].activeInHierarchy)
            {
                // Moving the cursor just past the object handed out spreads reuse across the pool
                // instead of always returning the first free entry.
                currentIndex = (temI + 1) % pooledObjects.Count;
                return pooledObjects[temI];
            }
        }
 
        if (!lockPoolSize)
        {
            // The extra clone is added without being deactivated, so it is already in use. The
            // cursor is left unchanged.
            GameObject obj = (GameObject)Instantiate(bangshou);
            pooledObjects.Add(obj);
            return obj;
        }
        // Reached only when every pooled object is active and the pool is locked, so callers must
        // check for null.
        return null;
    }


    public GameObject GetPooledObjectBangShouZiDan()
    {
        for (int i = 0; i < pooledObjsTeXiao.Count; i++)
        {
            temITeXiao = (currentIndexTeXiao + i) % pooledObjsTeXiao.Count;
            if (!pooledObjsTeXiao[temITeXiao].activeInHierarchy)
            {
                currentIndexTeXiao = (temITeXiao + 1) % pooledObjsTeXiao.Count;
                return pooledObjsTeXiao[temITeXiao];
            }
        }
        // Same grow-or-null rule as above, applied to the ZiDan pool and its own lock flag.
        if (!lockPoolSizeTeXiao)
        {
            GameObject obj = (GameObject)Instantiate(ZiDan);
            pooledObjsTeXiao.Add(obj);
            return obj;
        }
        return null;
    }
}
