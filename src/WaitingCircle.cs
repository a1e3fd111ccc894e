/*
 * While enabled, spins the first child endlessly about Z at one turn per 2 seconds; disabling
 * resets its rotation and kills the tween.
 */
using DG.Tweening;
using UnityEngine;

/// <summary>
/// 载入动画
/// </summary>
public class WaitingCircle : MonoBehaviour
{
    private Tweener anim;

    private void OnEnable()
    {
        anim = transform.GetChild(0).DOLocalRotate(Vector3.forward * 360, 2, RotateMode.FastBeyond360).SetEase(Ease.Linear).SetLoops(-1);
    }

    private void OnDisable()
    {
        transform.GetChild(0).rotation = Quaternion.identity;
        if (anim != null) anim.Kill();
    }
}
