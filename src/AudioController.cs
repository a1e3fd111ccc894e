/*
 * Plays looping music and overlapping sound effects from two AudioSources on the same object,
 * loading each clip by its enum name on every call.
 */
using UnityEngine;

/// <summary>
/// 声音：GameMain 把音频预制体复制到自己下面，预制体上挂着它。背景音乐循环播放，音效叠加播放；
/// 声音文件是 Resources/Audio/ 下与 SoundType 同名的片段。
/// </summary>
public class AudioController : BaseSingleton<AudioController>
{
    public enum SoundType
    {
        MainTown,
        BattleReady,
        Click_button,
        buyComplete_001,
        Equip_weapon,
        wuqi_up,
    }

    /// <summary>
    /// 背景音乐
    /// </summary>
    public AudioSource Music;
    /// <summary>
    /// 音效
    /// </summary>
    public AudioSource Sound;

    protected override void Awake()
    {
        base.Awake();
        // AudioSources assigned in the Inspector are kept; only a missing one is added.
        if (Music == null)
            Music = gameObject.AddComponent<AudioSource>();
        if (Sound == null)
            Sound = gameObject.AddComponent<AudioSource>();
        Music.loop = true;
    }

    public void PlayMusic(SoundType type)
    {
        // The path is the enum name, for example SoundType.MainTown loads Audio/MainTown; setting
        // a new clip and calling Play restarts the music.
        Music.clip = Resources.Load<AudioClip>("Audio/" + type);
        Music.Play();
    }

    public void PlaySound(SoundType type)
    {
        // PlayOneShot leaves Sound's clip unchanged, so effects overlap instead of cutting each
        // other off.
        Sound.PlayOneShot(Resources.Load<AudioClip>("Audio/" + type));
    }
}
