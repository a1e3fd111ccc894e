/*
 * Static event hub that lets unrelated game objects signal one another without holding references.
 * Each event has a matching Dispatch method that checks for subscribers and, if any exist, invokes
 * the event with the given arguments. With no subscribers, every dispatch is a no-op rather than a
 * null call. Subscribers run in the order they were added, and an exception thrown by one stops
 * the ones after it. GameMain, for example, listens to GameStarType while enabled to stop the
 * music.
 */
using System;
using UnityEngine;

public class GlobalEvent {

    public static event Action<string> CallUIDebugInfomation;

    /// <summary>
    /// Carries a status message together with a progress value for resource loading.
    /// </summary>
    public static event Action<string, float> ResProgress;

    public static event Action<Transform> ShowEnemySlider;

    /// <summary>
    /// The string argument is the name of the UI being closed; OpenUI below carries the name of the
    /// UI being opened.
    /// </summary>
    public static event Action<string> CloseUI;

    public static event Action<string> OpenUI;

    //buff刷新ui
    public static event Action UpdatePlayerInfoUI;

    public static event Action<int> MainTownCurrent;

    //道具使用调用
    public static event Action<string> UsedPropOver;

    public static event Action BuySuccess;

    public static event Action StartGame;

    public static event Action<int> ShowCurrentTask;

    /// <summary>
    /// Carries the level type and its result; DispatchGameOver reports a win unless a result is
    /// passed.
    /// </summary>
    public static event Action<LevelType, GameResult> GameOver;

    public static event Action<LevelType> GameStarType;

    public static event Action<NewGuideTrigger.NewGuideType> NewGuideCallback;

    public static event Action DeadEvent;

    public static event Action ReviveEvent;

    public static event Action<MainTownController.Direction> MoveToDirection;

    /// <summary>
    /// The bool passed through is the isMove value given to DispatchMoveToIdle.
    /// </summary>
    public static event Action<bool> MoveToIdle;

    public static event Action<bool> IsDefence;

    public static event Action<bool> IsAttack;

    public static event Action<bool> IsMaxWave;

    public static event Action<NewGuideDefenceTrigger.Direction> DefenceNewGuide;

    public static event Action BrithEnemy;

    /// <summary>
    /// The null check is the same in every Dispatch method below: it skips the call when nothing is
    /// subscribed.
    /// </summary>
    public static void DispatchCallUIDebugInfomation(string msg)
    {
        if (CallUIDebugInfomation != null)
            CallUIDebugInfomation(msg);
    }

    public static void DispatchResProgress(string msg, float progress)
    {
        if (ResProgress != null)
            ResProgress(msg, progress);
    }

    public static void DispatchShowEnemySlider(Transform t)
    {
        if (ShowEnemySlider != null)
            ShowEnemySlider(t);
    }

    public static void DispatchCloseUI(string currentUIName)
    {
        if (CloseUI != null)
            CloseUI(currentUIName);
    }

    public static void DispatchOpenUI(string currentUIName)
    {
        if (OpenUI != null)
            OpenUI(currentUIName);
    }

    public static void DispatchUpdatePlayerInfoUI()
    {
        if (UpdatePlayerInfoUI != null)
            UpdatePlayerInfoUI();
    }

    public static void DispatchMainTownCurrent(int id)
    {
        if (MainTownCurrent != null)
            MainTownCurrent(id);
    }

    public static void DispatchUsedPropOver(string itemName)
    {
        if (UsedPropOver != null)
            UsedPropOver(itemName);
    }

    public static void DispatchBuySuccess()
    {
        if (BuySuccess != null)
            BuySuccess();
    }

    public static void DispatchStartGame()
    {
        if (StartGame != null)
            StartGame();
    }

    public static void DispatchShowCurrentTask(int taskTpye)
    {
        if (ShowCurrentTask != null)
            ShowCurrentTask(taskTpye);
    }

    /// <summary>
    /// Callers that omit the result report GameResult.Win.
    /// </summary>
    public static void DispatchGameOver(LevelType type, GameResult result = GameResult.Win)
    {
        if (GameOver != null)
            GameOver(type, result);
    }

    /// <summary>
    /// Raised when a level of the given type begins; GameMain's handler stops the background music.
    /// </summary>
    public static void DispatchGameStarType(LevelType type)
    {
        if (GameStarType != null)
            GameStarType(type);
    }

    public static void DispatchNewGuideCallback(NewGuideTrigger.NewGuideType type)
    {
        if (NewGuideCallback != null)
            NewGuideCallback(type);
    }

    public static void DispatchDeadEvent()
    {
        if (DeadEvent != null)
            DeadEvent();
    }

    public static void DispatchReviveEvent()
    {
        if (ReviveEvent != null)
            ReviveEvent();
    }

    public static void DispatchMoveToDirection(MainTownController.Direction dir)
    {
        if (MoveToDirection != null)
            MoveToDirection(dir);
    }

    public static void DispatchMoveToIdle(bool isMove)
    {
        if (MoveToIdle != null)
            MoveToIdle(isMove);
    }

    public static void DispatchIsDefence(bool isDefence)
    {
        if (IsDefence != null)
            IsDefence(isDefence);
    }

    public static void DispatchIsAttack(bool isAttack)
    {
        if (IsAttack != null)
            IsAttack(isAttack);
    }

    public static void DispatchIsMaxWave(bool isMaxWave)
    {
        if (IsMaxWave != null)
            IsMaxWave(isMaxWave);
    }

    public static void DispatchDefenceNewGuide(NewGuideDefenceTrigger.Direction dir)
    {
        if (DefenceNewGuide != null)
            DefenceNewGuide(dir);
    }

    /// <summary>
    /// Has no arguments; subscribers only learn that the event happened.
    /// </summary>
    public static void DispatchBrithEnemy()
    {
        if (BrithEnemy != null)
            BrithEnemy();
    }
}
