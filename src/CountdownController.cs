/*
 * Runs the hero's countdown, which doubles as health: Start takes maxTime from the LocalMode
 * player HP when that is positive (otherwise keeps 100), and Update drains it by scaled frame time
 * until it reaches 0 or PauseTimer stops it.
 */
using UnityEngine;

/// <summary>
/// 主角的倒计时：countdown 按游戏时间减少到 0 为止，同时当作主角的血量（开始时为 LocalMode 的 HP）。
/// </summary>
public class CountdownController : MonoBehaviour
{
    public float maxTime = 100;

    public float countdown;

    private bool pause;

    public float Countdown
    {
        get { return countdown; }
    }

    void Start()
    {
        if (LocalMode.Instance.playerInfo.HP > 0)
        {
            maxTime = LocalMode.Instance.playerInfo.HP;
        }
        countdown = maxTime;
    }

    void Update()
    {
        if (pause || countdown <= 0)
        {
            return;
        }
        // Clamped at 0, so a final frame longer than the time left still gives exactly 0, e.g.
        // 0.01 left with a 0.02 s frame.
        countdown = Mathf.Max(0, countdown - Time.deltaTime);
    }

    /// <summary>
    /// true 暂停计时，false 继续。
    /// </summary>
    public void PauseTimer(bool isPause)
    {
        pause = isPause;
    }
}
