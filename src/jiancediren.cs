using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 检测敌人: a trigger around the hero that lists the active enemies inside it, nearest first.
/// </summary>
public class jiancediren : MonoBehaviour
{
    public static jiancediren jiancedirenJiaoBen;
    public List<GameObject> enemys = new List<GameObject>();

    void Awake()
    {
        jiancedirenJiaoBen = this;
    }

    void OnTriggerEnter(Collider col)
    {
        if (col.tag == "Enemy" && !enemys.Contains(col.gameObject))
        {
            enemys.Add(col.gameObject);
            PaiXu();
        }
    }

    void OnTriggerExit(Collider col)
    {
        enemys.Remove(col.gameObject);
    }

    void Update()
    {
        PaiXu();
    }

    // A hidden (killed) enemy sends no exit, so it is dropped here.
    void PaiXu()
    {
        enemys.RemoveAll(e => e == null || !e.activeInHierarchy);
        enemys.Sort((a, b) => Vector3.Distance(transform.position, a.transform.position).CompareTo(Vector3.Distance(transform.position, b.transform.position)));
    }
}
