/*
 * Shows the result panel when a battle ends. The handler is subscribed to GlobalEvent.GameOver
 * only while the object is enabled. The first GameOver picks the endless panel or the level panel
 * and passes the result to it. The child panels, including the lottery panel stored in luckDraw,
 * are found by name in Awake.
 */
using UnityEngine;

/// <summary>
/// 结算界面：关卡结束时打开对应的结算面板（关卡结算、无尽结算），之后进入抽卡
/// </summary>
public class SettlementController : BaseSingleton<SettlementController>
{
    /// <summary>
    /// 抽卡面板，结算面板点确定后打开
    /// </summary>
    public LuckDrawController luckDraw;
    private WinLevelController winLevel;
    private EndlessWinController endlessWin;
    private bool isOver;

    void Awake()
    {
        // The base Awake runs first, presumably to register the singleton, before the child panels
        // are looked up by name.
        base.Awake();
        winLevel = transform.FindChild("WinLevel").GetComponent<WinLevelController>();
        endlessWin = transform.FindChild("EndlessWin").GetComponent<EndlessWinController>();
        luckDraw = transform.FindChild("LuckDraw").GetComponent<LuckDrawController>();
    }

    void OnEnable()
    {
        GlobalEvent.GameOver += GameOver;
    }

    void OnDisable()
    {
        GlobalEvent.GameOver -= GameOver;
    }

    /// <summary>
    /// 游戏结束：无尽结果或无尽模式中显示无尽结算，其余显示关卡结算；一场战斗只显示第一个结果
    /// </summary>
    private void GameOver(LevelType type, GameResult result)
    {
        // isOver is set before any panel is shown, and nothing here clears it. Every later
        // GameOver on this instance returns early.
        if (isOver)
            return;
        isOver = true;
        if (type == LevelType.Endless || LocalMode.Instance.Level == LevelType.Endless)
        {
            endlessWin.gameObject.SetActive(true);
            endlessWin.Show();
        }
        else
        {
            winLevel.gameObject.SetActive(true);
            winLevel.Show(result);
        }
    }
}
