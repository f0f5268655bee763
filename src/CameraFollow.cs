/*
 * Eases the camera after target, keeping the offset they had at Start.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour
{
    public Transform target;
    public float smoothing = 5f;
    Vector3 offset;

    void Start ()
    {
        offset = target.position - transform.position;
    }

    // Update is called once per frame
    void FixedUpdate ()
    {
        Vector3 targetCamPos = target.position - offset;
        // The Lerp fraction is smoothing times the step, e.g. 5 * 0.02 = 0.1 of the remaining gap
        // per step.
        transform.position = Vector3.Lerp (transform.position, targetCamPos, smoothing * Time.deltaTime);
    }
    
}
