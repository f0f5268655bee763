using UnityEngine;

//	H‚ÍAEXP‚Í3B‚É‚Í‚â‚è“š‚¦B
public class ShotBase : MonoBehaviour {
	/// <summary>
	/// Defaults to false; nothing in this class sets or reads it.
	/// </summary>
	public bool bEnd;	//	©•ª‚ÌOnDestroy‚ªŒÄ‚Î‚ê‚é‚à‚È‚©j1
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	}

}
