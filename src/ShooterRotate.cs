using UnityEngine;

/// <summary>
/// Both Unity callbacks are empty, so attaching this adds no behaviour.
/// </summary>
public class ShooterRotate : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {

	}
}
