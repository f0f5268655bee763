/*
 * JQQDXS shows this GameObject, then a delayed JQQDLK call hides it half a second later.
 */
using UnityEngine;

public class JQQDText : MonoBehaviour
{
	private GameObject jQQDText;

    void Awake()
    {
		jQQDText = this.gameObject;
    }
    
	public void JQQDXS () {
		jQQDText.SetActive (true);
		Invoke ("JQQDLK", 0.5f);
	}
	
	private void JQQDLK () {
		jQQDText.gameObject.SetActive (false);
	}
}
