using UnityEngine;

public class RandomRotate : MonoBehaviour {

	/// <summary>
	/// Applied as the per-frame Z angle, then grows by add_rot, so the spin speeds up every frame.
	/// </summary>
	private float rot;
	private float add_rot;

	// Use this for initialization
	void Start () {
		//	0°`360°‚ÌŠÔ‚Åƒ‰ƒ“ƒ_ƒ€‚É“ü‚é
		rot = Random.value * 360.0f;
		//	720`3600‚Ì•t‹‹ß‚Åƒ‰ƒ“ƒ_ƒ€‚É“ü‚é
		add_rot = Random.Range(720.0f, 3600.0f);
	}
	
	// Update is called once per frame
	void Update () {
		//	Z²’†S‚É‰ñ“]
		transform.Rotate(0,0,rot);
		//	‰ñ“]µ‚½”‚ğ‘«‚·
		rot += add_rot;
	}
}
