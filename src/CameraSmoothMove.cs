/*
 * Eases the camera's x toward the character's x plus a fixed offset each frame.
 */
using UnityEngine;

/// <summary>
/// 摄像机平滑地横向跟随主角（防守模式用），保持开始时与主角的横向距离。
/// </summary>
public class CameraSmoothMove : MonoBehaviour
{
    public float smooth = 3;

    private float offsetX;

    void Start()
    {
        offsetX = transform.position.x - MainCharacter.GetInstance().transform.position.x;
    }

    void LateUpdate()
    {
        // Each frame closes smooth * deltaTime of the gap: smooth 3 at 60 fps covers 5%. Lerp
        // clamps the factor at 1.
        float x = Mathf.Lerp(transform.position.x, MainCharacter.GetInstance().transform.position.x + offsetX, smooth * Time.deltaTime);
        transform.position = new Vector3(x, transform.position.y, transform.position.z);
    }
}
