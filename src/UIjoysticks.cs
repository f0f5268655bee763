using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 摇杆: the knob follows the finger within banJing of where it rests, and goes back on release.
/// </summary>
public class UIjoysticks : MonoBehaviour, IDragHandler, IEndDragHandler
{
    public float banJing = 50;
    [HideInInspector] public Vector3 initPosition;

    void Awake()
    {
        initPosition = transform.position;
    }

    public void OnDrag(PointerEventData eventData)
    {
        Vector3 pianYi = new Vector3(eventData.position.x, eventData.position.y, initPosition.z) - initPosition;
        transform.position = initPosition + Vector3.ClampMagnitude(pianYi, banJing);
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        transform.position = initPosition;
    }
}
