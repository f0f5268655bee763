/*
 * Schedules its own object to deactivate 0.3 seconds after it is enabled.
 */
using UnityEngine;

public class BeiGJTeXiao : MonoBehaviour {

	void OnEnable()
	{
		Invoke("FalseTeXiao", 0.3f);
	}

	void FalseTeXiao()
	{
		gameObject.SetActive(false);
	}
}
