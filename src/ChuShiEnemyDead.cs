/*
 * Keeps two pools of prefab instances, one built from EnemyDead and one from EnemyAttack, and
 * hands out an instance that is not in use. Start fills each pool with inactive copies, so the
 * getters need Start to have run first. Each getter scans its list round-robin from a saved
 * cursor. If every instance is active, it adds a new one unless that pool is locked, and otherwise
 * returns null.
 */
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.UI;

public class ChuShiEnemyDead : MonoBehaviour {
	public static ChuShiEnemyDead chuShiEnemyDead;

	public GameObject EnemyDead;
	public GameObject EnemyAttack;

	public int pooledAmountJian = 6;
	public int pooledAmountXXZD = 6;
	public bool lockPoolSize;
	public bool lockPoolSizeXXZD;
	List<GameObject> pooledObjects;
	List<GameObject> pooledObjsXXZD;

	int currentIndex;
	int currentIndexTeXiao;
	int temI;
	int temITeXiao;

	void Awake(){
		chuShiEnemyDead = this;
	}

	void Start () {
		pooledObjects = new List<GameObject>();
		for (int i = 0; i < pooledAmountJian; i++) {
			GameObject obj = (GameObject)Instantiate(EnemyDead);
			obj.SetActive(false);
			pooledObjects.Add(obj);
		}	

		pooledObjsXXZD = new List<GameObject>();
		for (int i = 0; i < pooledAmountXXZD; i++) {
			GameObject obj = (GameObject)Instantiate(EnemyAttack);
			obj.SetActive(false);
			pooledObjsXXZD.Add(obj);
		}	
	}

	public GameObject GetPooledObjectEnemyBOSSDead() {

		for (int i = 0; i < pooledObjects.Count; i++) {
			// With 6 objects and currentIndex 4, the slots are checked in the order 4, 5, 0, 1, 2,
			// 3.
			temI = (currentIndex+i) % pooledObjects.Count;
			if (!pooledObjects[temI].activeInHierarchy) {
				// The cursor moves past the returned slot, so repeated calls rotate through the
				// pool.
				currentIndex = (temI +1) % pooledObjects.Count;
				return pooledObjects[temI];
			}
		}

		if (! lockPoolSize)
		{
			// The added instance is left active, unlike the copies made in Start.
			GameObject obj = (GameObject)Instantiate(EnemyDead);
			pooledObjects.Add(obj);
			return obj;
		}

		return null;
	}

	public GameObject GetPooledObjectEnemyAttack() {

		for (int i = 0; i < pooledObjsXXZD.Count; i++) {
			temITeXiao = (currentIndexTeXiao+i) % pooledObjsXXZD.Count;
			if (!pooledObjsXXZD[temITeXiao].activeInHierarchy) {
				// This works the same way as the other pool, with its own cursor.
				currentIndexTeXiao = (temITeXiao +1) % pooledObjsXXZD.Count;
				return pooledObjsXXZD[temITeXiao];
			}
		}

		if (! lockPoolSizeXXZD)
		{
			GameObject obj = (GameObject)Instantiate(EnemyAttack);
			pooledObjsXXZD.Add(obj);
			return obj;
		}

		return null;
	}
		

}
