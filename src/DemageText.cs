/*
 * Shows a damage amount with a leading minus in the attached Text, for example 12.5 becomes
 * "-12.5". It activates the object and hides it 0.15 seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class DemageText : MonoBehaviour
{
    private Text thisText;
    void Awake()
    {
        thisText = GetComponent<Text>();
    }

    public void SHXS(float shanghai)
    {
        gameObject.SetActive(true);
        thisText.text = "-"+shanghai;
        Invoke("LiKai", 0.15f);
    }

    void LiKai()
    {
        gameObject.SetActive(false);
    }
}
