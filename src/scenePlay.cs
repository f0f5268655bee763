using UnityEngine;

/// <summary>
/// 菜单画布: refreshes the coin display.
/// </summary>
public class scenePlay : MonoBehaviour
{
    public void JinBiGX()
    {
        JBGXText.jBGXText.JBGXXS();
    }
}
