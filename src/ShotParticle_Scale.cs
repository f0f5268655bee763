/*
 * Stretches this object's LineRenderer from the parent's position along a stored forward turned by
 * the parent's rotation, lengthening and narrowing it each frame, both scaled by the parent's
 * scale.
 */
using UnityEngine;

public class ShotParticle_Scale : MonoBehaviour {
	
	// ƒ‰ƒCƒ“ƒŒƒ“ƒ_ƒ‰[ƒRƒ“ƒ|[ƒlƒ“ƒg
	LineRenderer LR;
	
	//	‚±‚¤‚¢‚¤•Ï”‚Íƒrƒ‹ƒhƒCƒ“‚Å‚«‚±‚ñMaxScale“üĞ‚Á‚Ä‚é‚È‚ç«•K• ³‚Æ“¯‚¶‚ÅƒRƒ“ƒpƒCƒ‹‚é‚Æ—pÓB

	private float width;	//	SetAl…‚Ì•
	private float length;	//	SetBl…‚Ì’·‚³
	private float time;		//	²®—p‚Ì‚â‚Â

	private Vector3 forward;		//	Forward‰Šú’l
	
	// Use this for initialization
	void Start () {
		
		//	LineRenderer ŽæŽ
		LR = transform.GetComponent<LineRenderer>();

		width = 1.0f;
		length = 0.0f;
		time = 0.0f;

		Vector3 Vector0 = transform.forward;	//	parent‚ÌŒü‚«
		// Captured once; Update turns this stored vector by the parent's current rotation.
		forward = Vector0;

		Quaternion parentQua = transform.parent.rotation;
		Vector3 vec = parentQua * Vector0;
		
		//	ƒVƒ‡[ƒgŒãˆî—p
		LR.SetPosition(0, transform.parent.position);

		Vector3 x = vec * transform.parent.localScale.z;
		Vector3 outv = x * length;
		LR.SetPosition(1, transform.parent.position + outv);	//	‚¾‚¢‚½‚¢@$$W*_a
		
		LR.SetWidth(transform.parent.localScale.x * width, transform.parent.localScale.x * width);
	}
	
	// Update is called once per frame
	void Update () {
		Quaternion parentQua = transform.parent.rotation;
		Vector3 vec = parentQua * forward;
		
		LR.SetPosition(0, transform.parent.position);
		
		Vector3 x = vec * transform.parent.localScale.z;
		Vector3 outv = x * length;
		
		LR.SetPosition(1, transform.parent.position + outv);	//	‚¾‚¢‚½‚¢@$$W*_a
		
		LR.SetWidth(transform.parent.localScale.x * width, transform.parent.localScale.x * width);
		
		
		//	ƒˆƒ`ƒ‡ƒbƒh‚¾‚¯ƒpƒEƒE‹‚©‚¹‚év’`ÄR
		
		width = Mathf.Lerp(width, 0.0f, time*time);
		// Adds 0.1125 per frame before the z scale, so growth speed follows the frame rate.
		length += 45.0f/400.0f;	//	1•b‚ÌQÆ‚ÌŽžŠÔEf—p‚É•ÏŠ·
		
		// The Lerp fraction is time squared: on the 11th Update time is 0.5 and the fraction 0.25;
		// by about the 21st it reaches 1 and width becomes 0.
		time += 0.05f;
	}
}
