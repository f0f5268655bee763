/*
 * ChangeScene asks Application.LoadLevel for the scene numbered sceneIndex.
 */
using UnityEngine;

public class JumpScene : MonoBehaviour
{
    public int sceneIndex;

    public void ChangeScene()
    {
        Application.LoadLevel(sceneIndex);
    }
}
