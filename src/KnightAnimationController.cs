/*
 * Passes animation parameters to the first Animator found on this object or its children in Awake;
 * if none was found, the calls do nothing.
 */
using UnityEngine;

/// <summary>
/// 侠客的动画：把动画参数交给模型上的 Animator。
/// </summary>
public class KnightAnimationController : MonoBehaviour
{
    private Animator animator;

    void Awake()
    {
        animator = GetComponentInChildren<Animator>();
    }

    public void SetBool(string name, bool value)
    {
        if (animator != null)
        {
            animator.SetBool(name, value);
        }
    }

    public void SetTrigger(string name)
    {
        if (animator != null)
        {
            animator.SetTrigger(name);
        }
    }
}
