using UnityEngine;

/// <summary>
/// 购买: the shop's component on the object tagged ShangCheng.
/// </summary>
public class GouMai : MonoBehaviour
{
}
