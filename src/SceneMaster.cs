using UnityEngine;

/// <summary>
/// Unity calls OnControllerColliderHit only on the object that has the CharacterController, so this
/// must sit there.
/// </summary>
public class SceneMaster : MonoBehaviour {
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	//	ƒRƒ“ƒgƒ[ƒ‰[‚É“–‚½‚Á‚½‚Æ‚«‚É‹N‚±‚é‚à‚Ì
	private void OnControllerColliderHit (ControllerColliderHit hit) {
		//	ÚG‚µ‚½‚á‚°‚½‚à‚Ì‚ÌƒIƒuƒWƒFƒNƒg‚ÌƒŒƒCƒ„[“‚à‚± or ‚à‚±‚¶‚á‚È‚¢
		if (hit.gameObject.tag == "SceneChanger")
		{
			// Tagged objects without a JumpScene only produce this log line.
			print ("SceneChanger_Detected");

			//	ÚG‚µ‚½‚á‚°‚½ƒIƒuƒWƒFƒNƒg‚Ì“¯‚¶ƒpƒX‚É‚ ‚éScriptŒæ‚àJumpScene‚ð’T‚·
			JumpScene jumpScene = hit.transform.GetComponent<JumpScene>();

			//	‚à‚µJumpScene‚ğ‚Á‚Ä‚èA-nul- ‚Å‚àž‚Ü‚ê‚½‚çChangeScene‚ðŒÄ‚Ô
			if (jumpScene != null)
			{
				jumpScene.ChangeScene();
			}
		}
	}
}
