/*
 * Moves the object left each frame and jumps it back by width to make a loop.
 */
using UnityEngine;

/// <summary>
/// 滚动的背景：按 speed 向左移动，移过 width 后回到起点接上（width 为 0 时不回卷）。
/// </summary>
public class BackgroundScroll : MonoBehaviour
{
    public float speed = 1;

    public float width;

    private Vector3 origin;

    void Start()
    {
        origin = transform.localPosition;
    }

    void Update()
    {
        transform.localPosition += Vector3.left * speed * Time.deltaTime;
        // Example: with width 20 and origin x 0, once x reaches -20.3 it moves to -0.3, keeping
        // the overshoot.
        if (width > 0 && origin.x - transform.localPosition.x >= width)
        {
            transform.localPosition += Vector3.right * width;
        }
    }
}
