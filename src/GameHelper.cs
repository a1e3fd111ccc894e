using UnityEngine;

/// <summary>
/// 玩法里的小工具。
/// </summary>
public static class GameHelper
{
    /// <summary>
    /// 显示特效并从头播放它的粒子。
    /// </summary>
    public static void PlayFx(GameObject fx)
    {
        fx.SetActive(true);
        // Only a ParticleSystem on the object itself is restarted, not ones on its children.
        ParticleSystem particle = fx.GetComponent<ParticleSystem>();
        if (particle != null)
        {
            particle.Play();
        }
    }
}
