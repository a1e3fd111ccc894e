/*
 * Keeps the camera at a fixed sideways distance from the main character, at its starting height
 * and depth, plus the effect offset.
 */
using UnityEngine;

/// <summary>
/// 主摄像机跟随主角：保持开始时与主角的相对位置，trackCameraEffect 的偏移叠加在上面。
/// 防守、遭遇战、飞行模式里由各控制器关掉它，结束时再打开。
/// </summary>
public class CameraController : MonoBehaviour
{
    public TrackCameraEffect trackCameraEffect = new TrackCameraEffect();

    private static CameraController instance;

    /// <summary>
    /// 开始时的位置；跟随只改横向，高度和深度保持它的。
    /// </summary>
    private Vector3 origin;

    private float offsetX;

    public static CameraController GetInstance()
    {
        // The ! test uses Unity's object check, so a destroyed camera also triggers a fresh
        // search.
        if (!instance)
        {
            instance = FindObjectOfType(typeof(CameraController)) as CameraController;
        }
        return instance;
    }

    void Awake()
    {
        instance = this;
    }

    void Start()
    {
        origin = transform.position;
        // The offset is taken only once, so the main character must exist when Start runs.
        offsetX = origin.x - MainCharacter.GetInstance().transform.position.x;
    }

    /// <summary>
    /// LateUpdate runs after every Update, so the camera uses the character's position from this
    /// frame.
    /// </summary>
    void LateUpdate()
    {
        float x = MainCharacter.GetInstance().transform.position.x + offsetX;
        transform.position = new Vector3(x, origin.y, origin.z) + trackCameraEffect.modifier;
    }

    /// <summary>
    /// 镜头效果（震屏、拉近等）叠加的偏移；CleanModifier 清掉。
    /// </summary>
    [System.Serializable]
    public class TrackCameraEffect
    {
        public Vector3 modifier;

        public void CleanModifier()
        {
            modifier = Vector3.zero;
        }
    }
}
