/*
 * While the pointer drags, rotates the actor chosen by MainTownController about its local Y axis
 * by -0.5 × speed degrees per pixel of horizontal drag.
 */
using UnityEngine;
using UnityEngine.EventSystems;

/// <summary>
/// 鼠标旋转控制
/// </summary>
public class SpinWithMouse : MonoBehaviour, IDragHandler
{
	public float speed = 1f;

	public void OnDrag(PointerEventData eventData)
	{
        
        BaseSingleton<MainTownController>.Instance.switchActor.currentActor.transform.localRotation = Quaternion.Euler(0f, -0.5f * eventData.delta.x * speed, 0f) * BaseSingleton<MainTownController>.Instance.switchActor.currentActor.transform.localRotation; 
    }
}
