/*
 * Keeps two pools of pre-made inactive objects, bullets from zidanS and effects from teXiaoS,
 * picking the prefabs by the saved jueSeXuanZe choice. Awake publishes the instance in a static
 * field and Start fills the pools, so the getters need Start to have run first. Each getter scans
 * round-robin from just past its last pick for an inactive object, and grows its pool when all are
 * active unless its lock flag is set. Callers activate the returned object, and deactivating it
 * hands it back to the pool.
 */
using UnityEngine;
using System.Collections.Generic;

public class BulletsPool : MonoBehaviour {

	public GameObject[] zidanS;

	public GameObject[] teXiaoS;

	public static BulletsPool bulletsPoolInstance;

	public  int pooledAmount = 6;

	public int pooledAmountTeXiao = 6;

	public bool lockPoolSize;

	public bool lockPoolSizeTeXiao;

	private List<GameObject> pooledObjects;

	private List<GameObject> pooledObjsTeXiao;

	public GameObject bulletObj;

	public GameObject teXiaoObj;

	private int currentIndex;
	private int currentIndexTeXiao;

	private int temI;
	private int temITeXiao;

	void Awake()
	{
		bulletsPoolInstance =this;
	}
	// Use this for initialization
	void Start () {
		// Choice 2 fills only the bullet pool, and any value other than 0, 1 or 2 fills neither,
		// so those lists stay null.
		if(PlayerPrefs.GetInt("jueSeXuanZe") == 0)
		{
			bulletObj = zidanS[0];
			
			pooledObjects = new List<GameObject>();
			for(int i=0; i<pooledAmount; i++)
			{
				GameObject obj = (GameObject)Instantiate(bulletObj);
				obj.SetActive(false);
				pooledObjects.Add(obj);
			}
			
			teXiaoObj = teXiaoS[0];
			pooledObjsTeXiao = new List<GameObject>();
			for(int i=0; i<pooledAmountTeXiao; i++)
			{
				GameObject obj = (GameObject)Instantiate(teXiaoObj);
				obj.SetActive(false);
				pooledObjsTeXiao.Add(obj);
			}
		}
		else if(PlayerPrefs.GetInt("jueSeXuanZe") == 1 )
		{
			bulletObj = zidanS[1];
			
			pooledObjects = new List<GameObject>();
			for(int i=0; i<pooledAmount; i++)
			{
				GameObject obj = (GameObject)Instantiate(bulletObj);
				obj.SetActive(false);
				pooledObjects.Add(obj);
			}
			
			teXiaoObj = teXiaoS[1];
			pooledObjsTeXiao = new List<GameObject>();
			for(int i=0; i<pooledAmountTeXiao; i++)
			{
				GameObject obj = (GameObject)Instantiate(teXiaoObj);
				obj.SetActive(false);
				pooledObjsTeXiao.Add(obj);
			}
		}
		else if(PlayerPrefs.GetInt("jueSeXuanZe") == 2 )
		{
			bulletObj = zidanS[2];
			
			pooledObjects = new List<GameObject>();
			for(int i=0; i<pooledAmount; i++)
			{
				GameObject obj = (GameObject)Instantiate(bulletObj);
				obj.SetActive(false);
				pooledObjects.Add(obj);
			}
		}


	}

	public GameObject GetPooledObject()
	{
		for(int i=0; i<pooledObjects.Count; i++)
		{
			// With 6 objects and currentIndex 4, slots 4, 5, 0, 1, 2, 3 are tried in that order;
			// picking 5 sets currentIndex to 0.
			temI = (currentIndex + i) % pooledObjects.Count;
			if (!pooledObjects[temI].activeInHierarchy)
			{
				currentIndex = (temI + 1) % pooledObjects.Count;
				return pooledObjects[temI];
			}
		}
		
		if(!lockPoolSize)
		{
			// The new object keeps its prefab's active state and becomes the last slot of the
			// scan.
			GameObject obj = (GameObject)Instantiate(bulletObj);
			pooledObjects.Add(obj);
			return obj;
		}
		
		return null;
	}

	public GameObject GetPooledObjectTeXiao()
	{
		for(int i=0; i<pooledObjsTeXiao.Count; i++)
		{
			temITeXiao = (currentIndexTeXiao + i) % pooledObjsTeXiao.Count;
			if (!pooledObjsTeXiao[temITeXiao].activeInHierarchy)
			{
				currentIndexTeXiao = (temITeXiao + 1) % pooledObjsTeXiao.Count;
				return pooledObjsTeXiao[temITeXiao];
			}
		}
		
		if(!lockPoolSizeTeXiao)
		{
			GameObject obj = (GameObject)Instantiate(teXiaoObj);
			pooledObjsTeXiao.Add(obj);
			return obj;
		}
		
		return null;
	}
}
