/*
 * Grows a UI element to 1.1 times its starting scale over 0.1 s while a pointer presses it,
 * playing a click sound, and tweens it back on release with DOTween. Start caches both scales, so
 * it must run before the first press.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.EventSystems;

/// <summary>
/// Button点击放大效果
/// </summary>
public class ButtonScale : MonoBehaviour, IPointerDownHandler,IPointerUpHandler{
	private Vector3 endValue;
	private Vector3 startValue;
	private Tweener tween;
	void Start () {
		endValue = transform.localScale * 1.1f; // 以控件原有大小为1.0
		startValue = transform.localScale;
		if (GetComponent<UIEventListenerForUGUI>() == null)return;
		GetComponent<UIEventListenerForUGUI>().onDown = (button) =>
		{
			
		};
	}

	public void OnPointerDown(PointerEventData eventData)
	{
		// Stops a tween that is still running before the press tween starts, so the two do not
		// drive the scale at once.
		if (tween != null)
		{
			tween.Kill();
		}
		BaseSingleton<AudioController>.Instance.PlaySound(AudioController.SoundType.Click_button);
		tween = transform.DOScale(endValue, 0.1f).SetEase(Ease.Linear).OnComplete(() =>
		{
		});
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		tween = transform.DOScale(startValue, 0.1f).SetEase(Ease.Linear).OnComplete(() =>
		{
			tween.Kill();
		});
	}
}
