/*
 * Fills the end-of-level result panel and records the outcome. Show is the entry point: it applies
 * the player's bonus rates to score and gold and judges three goals into a star count. It then
 * saves gold, level records and task states through SaveDataManager and starts the star animation.
 * OpenPackageDialog and CheckStarToPackage chain gift dialogs through BattleUIPackage.buyCall,
 * each purchase opening the next, with starNum and index capping how many appear. Awake must run
 * before Show because it caches every child reference Show uses.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using gamedef;

public class WinLevelController : BaseSingleton<WinLevelController>
{
    /// <summary>
    /// 胜利时的特效
    /// </summary>
    public GameObject effect;
    /// <summary>
    /// Its children are the star icons in display order, and PlayStarAnim animates each of them.
    /// </summary>
    private Transform star;
    /// <summary>
    /// Its first three children hold the labels for the three goals.
    /// </summary>
    private Transform gridDesc;
    private UISprite bg;
    /// <summary>
    /// 击杀或是得分
    /// </summary>
    private UILabel score;
    private UILabel addScore;
    private UILabel gold;
    private UILabel addGold;
    private GameObject ok;
    /// <summary>
    /// Star rating from the latest Show; CheckStarToPackage compares index against it to limit the
    /// number of gift dialogs.
    /// </summary>
    private int starNum;
    private Transform leftPk;
    private Transform rightPk;
    /// <summary>
    /// When this is null, the second goal and its star use TargetScore instead of the TargetCount
    /// kill goal.
    /// </summary>
    private DenfenceConfig config;
    /// <summary>
    /// Counts the gift dialogs let through by CheckStarToPackage. It starts at 1, is incremented
    /// only there and is not reset by Show, so it carries across results shown by this instance.
    /// </summary>
    private int index = 1;
    /// <summary>
    /// The values match the numbers in a task's '/'-separated Target string, which GetTaskTargets
    /// parses.
    /// </summary>
    public enum TaskTargetType
    {
        CompleteLevel=1,
        AllStar,
    }
    #region unity api
    /// <summary>
    /// FindChild looks only at direct children, while the nested labels are found at any depth with
    /// UITools.RecursiveSearch. A missing name leaves null, and the following GetComponent call
    /// throws.
    /// </summary>
    private void Awake()
    {
        base.Awake();
        star = transform.FindChild("StarContainer");
        gridDesc = transform.FindChild("GridDesc");
        bg = transform.FindChild("Bg").GetComponent<UISprite>();
        score = UITools.RecursiveSearch(transform, "ScoreValue").GetComponent<UILabel>();
        addScore = UITools.RecursiveSearch(transform, "ScoreValueAdd").GetComponent<UILabel>();
        gold = UITools.RecursiveSearch(transform, "GoldValue").GetComponent<UILabel>();
        addGold = UITools.RecursiveSearch(transform, "GoldValueAdd").GetComponent<UILabel>();
        ok = transform.FindChild("OkLevelButton").gameObject;
        leftPk =transform.FindChild("LeftPK");
        rightPk=transform.FindChild("RightPK");
        config = DenfenceConfig.instance;
    }

    /// <summary>
    /// The collider is enabled again only at the end of PlayStarAnim, so OK cannot be clicked
    /// during the star animation.
    /// </summary>
    private void Start()
    {
        // 屏蔽ok按钮
        ok.GetComponent<BoxCollider>().enabled = false;
    }
    #endregion
    /// <summary>
    /// Order matters here: starNum is set before OpenPackageDialog reads it through
    /// CheckStarToPackage. The OK handler is replaced on every call, so it always uses the latest
    /// result.
    /// </summary>
    public void Show(GameResult result)
    {
        InitBoxProp(result);
        UIEventListener.Get(ok).onClick = (go) =>
         {
             // On a win the panel hides itself. NewGuideID 13 returns to MainUI with IsLevel set;
             // any other value opens SettlementController's lucky draw panel.
             if (result == GameResult.Win)
             {
                 this.gameObject.SetActive(false);
                 //是否新手引导
                 if(LocalMode.Instance.NewGuideID==13)
                 {
                     LocalMode.Instance.IsLevel = true;
                     Loader.LoadScene("MainUI");
                 }
                 else
                 {
                     BaseSingleton<SettlementController>.Instance.luckDraw.gameObject.SetActive(true); 
                 }
             }
             else
             {
                 //新手引导条件
                 if (PlayerPrefs.HasKey("NewGuide"))
                 {
                      LocalMode.Instance.IsLevel = true;
                 }
                 // A loss always returns to MainUI; the NewGuide key only decides whether IsLevel
                 // is set first.
                 Loader.LoadScene("MainUI");
             }
         };
        //结果显示
        bg.spriteName = result == GameResult.Win ? "icon_shengli" : "icon_shibai";
        MainCharacter.GetInstance().counterTimeController.transform.parent.GetComponent<SphereCollider>().isTrigger = false;
        //计算得分
        int score = GameData.GetInstance().Score;
        //判断上届的加成得分比
        score = score + (int)(score * LocalMode.Instance.playerInfo.ScoreAdd);
        // The level definition for the current LevelID supplies TargetScore, TargetCount and
        // TargetHP for the three goals.
        gamedef.LevelDefine define = LevelConfigHelper.Instance.Get(LocalMode.Instance.playerInfo.LevelID);
        //关卡评价
        bool satisfyScore = result == GameResult.Win && score >= define.TargetScore;
        // Stays false when config is null; the kill goal only counts on a win.
        bool satisfyTargetCount = false;
        if (config != null)
        {
            satisfyTargetCount = result == GameResult.Win && config.killEnemy >= define.TargetCount;
        }
        CountdownController controller = MainCharacter.GetInstance().CountdownController;
        // Compares the ratio of countdown left to maxTime with TargetHP. This goal alone is not
        // tied to winning, so the HP label and star add the win check themselves.
        bool satisfyHp = controller.countdown / controller.maxTime >= define.TargetHP;
        //显示目标描述
        ((UILabel)gridDesc.GetChild(0).GetComponent<UILabel>()).text = string.Format("[2D0000FF]1 :完成通关[-][E25626FF]({0})[-]", result == GameResult.Win ? "完成" : "未完成");

        // With a config, the second goal is the kill count; otherwise it is the score target. Each
        // label pairs the goal text with a done or not-done marker inside colour tags.
        if (config != null)
        {
            ((UILabel)gridDesc.GetChild(1).GetComponent<UILabel>()).text = string.Format("[2D0000FF]2 :累计杀敌数{0}[-][E25626FF]({1})[-]", define.TargetCount, satisfyTargetCount ? "完成" : "未完成");
        }
        else
        {
            ((UILabel)gridDesc.GetChild(1).GetComponent<UILabel>()).text = string.Format("[2D0000FF]2 :累计分数{0}[-][E25626FF]({1})[-]", define.TargetScore, satisfyScore ? "完成" : "未完成");
        }
        // TargetHP is a fraction shown as a whole percent: 0.7 gives 70.
        int percent = Convert.ToInt32(define.TargetHP * 100);
        string strHP = string.Format("[2D0000FF]3 :{0}%以上的血量通关[-][E25626FF]({1})[-]", percent, satisfyHp && result==GameResult.Win?"完成":"未完成");
        ((UILabel)gridDesc.GetChild(2).GetComponent<UILabel>()).text = strHP;

        // this.score is the label; the bare score is the bonus-adjusted local value.
        this.score.text = score.ToString();
        // ScoreAdd 0.25 is shown as 25%).
        addScore.text = LocalMode.Instance.playerInfo.ScoreAdd * 100 + "%)";
        // Gold gets the same truncated bonus as score: 40 coins with CoinAdd 0.5 become 60, and
        // that bonus-adjusted amount is what is added to the saved Gold total.
        int gold=GameData.GetInstance().CoinNumber;
        gold=gold+(int)(gold*LocalMode.Instance.playerInfo.CoinAdd);
        this.gold.text =gold+"";
        addGold.text = LocalMode.Instance.playerInfo.CoinAdd*100+ "%)";
        // 给玩家加钱
        int temp = BaseSingleton<SaveDataManager>.Instance.Get<int>("Gold");
        BaseSingleton<SaveDataManager>.Instance.Save(temp + gold, "Gold");
        int starCount = 0;
        #region old
        //星级评价：基本的三星评级
        if (config != null)
        {
            // One star each for the kill or score goal, the HP goal and the win itself, each
            // requiring a win. A loss therefore gives 0 and a win gives 1 to 3; a win that meets
            // the HP goal but not the kill goal gives 2.
            starCount = Convert.ToInt32(satisfyTargetCount) + Convert.ToInt32(satisfyHp && result == GameResult.Win) + Convert.ToInt32(result == GameResult.Win);
            starNum = starCount;
        }
        else
        {
            starCount = Convert.ToInt32(satisfyScore) + Convert.ToInt32(satisfyHp && result == GameResult.Win) + Convert.ToInt32(result == GameResult.Win);
            starNum = starCount;
        }
        #endregion
        // Runs after starNum is set and before the star animation starts.
        OpenPackageDialog(result);
        StartCoroutine(PlayStarAnim(starCount,result));

        // A win stores Complete with the new star count only when the level has no record or a
        // lower star count, so the best rating is kept.
        if (result == GameResult.Win)
        {
            //本地存储
            SaveDataManager.LevelData levelData = BaseSingleton<SaveDataManager>.Instance.GetLevelData(LocalMode.Instance.playerInfo.LevelID);
            if (levelData == null)
            {
                BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(LocalMode.Instance.playerInfo.LevelID, SaveDataManager.LevelType.Complete, starCount));
            }
            else
            {
                if (levelData.starCount < starCount)
                {
                    BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(LocalMode.Instance.playerInfo.LevelID, SaveDataManager.LevelType.Complete, starCount));
                }
            }

            //解锁下一关
            uint id = LocalMode.Instance.playerInfo.LevelID + 1;

            //最后一关（10009）出发 表示需要跳转到20001
            if (id == 10009)
            {
                id = 20001;
            }
            // The next level is LevelID + 1. LevelID 10008 leads to 10009, which is replaced by
            // 20001; LevelID 20008 leads to 20009, for which nothing is unlocked. An existing
            // record for the next level is left untouched.
            if (id != 20009)
            {
                //存储任务数据 解锁下级任务
                if (BaseSingleton<SaveDataManager>.Instance.GetLevelData(id) == null)
                {
                    BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(id, SaveDataManager.LevelType.Unlock, 0));
                }
            }
        }
        else
        {
            //本地存储
            SaveDataManager.LevelData levelData = BaseSingleton<SaveDataManager>.Instance.GetLevelData(LocalMode.Instance.playerInfo.LevelID);
            // On a loss the level is recorded as Unlock when it has no record; an existing record
            // is only replaced by a higher star count, and starCount is 0 here.
            if (levelData == null)
            {
                BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(LocalMode.Instance.playerInfo.LevelID, SaveDataManager.LevelType.Unlock, starCount));
            }
            else
            {
                if (levelData.starCount < starCount)
                {
                    BaseSingleton<SaveDataManager>.Instance.SaveLevelData(new SaveDataManager.LevelData(LocalMode.Instance.playerInfo.LevelID, SaveDataManager.LevelType.Unlock, starCount));
                }
            }
        }
        // Runs after the level record is saved, because TaskCheck reads the stored level data.
        TaskCheck();
        //检测是否完成局数任务
        CheckTaskCount();  
    }

    /// <summary>
    /// 检测是否完成局数任务
    /// </summary>
    private void CheckTaskCount()
    {
        // Every result shown, win or loss, adds one to the saved LvlCount; from the third onward,
        // task 2002 completes if it is still in Progress.
        int lvlCount = BaseSingleton<SaveDataManager>.Instance.Get<int>("LvlCount");
        lvlCount++;
        BaseSingleton<SaveDataManager>.Instance.Save(lvlCount, "LvlCount");
        SaveDataManager.TaskData taskData = BaseSingleton<SaveDataManager>.Instance.GetTaskData(2002);
        if (lvlCount >= 3&& taskData.state==SaveDataManager.TaskData.TaskState.Progress)
        {
            BaseSingleton<SaveDataManager>.Instance.SaveTaskData(new SaveDataManager.TaskData(2002, SaveDataManager.TaskData.TaskState.Complete));
        }
    }

    /// <summary>
    /// 星级累加动画
    /// </summary>
    /// <param name="starCount"></param>
    /// <returns></returns>
    IEnumerator PlayStarAnim(int starCount,GameResult result)
    {
        // This local index is separate from the field that CheckStarToPackage uses.
        int index = 0;
        float time = 0.5f;
        float scale = 5.5f;
        //失败星级为零
        if(result==GameResult.Lose)
        {starCount = 0;}
        // star must have at least one child, since GetChild runs before the bound check. Each star
        // pops from 5.5× to normal size over 0.5 s, and the next starts 0.3 s later. Only the
        // first starCount stars get their particle child played and a white tint.
        while (true)
        {
            Transform trans = star.GetChild(index);
            trans.localScale = Vector3.one * scale;
            trans.DOScale(1, time).SetEase(Ease.OutBounce);
            UISprite sprite = trans.GetComponent<UISprite>();
          
            if (index < starCount)
            {  
                trans.GetChild(0).gameObject.SetActive(true);
                //播放星级特效
                trans.GetChild(0).GetComponent<ParticleSystem>().Play();
                sprite.color = Color.white;
            }
            yield return new WaitForSeconds( time-0.2f);
            index++;
            if (index >= star.childCount) break;
        }
        //胜利特效
        effect.SetActive(true);
        // With three stars the loop takes about 0.9 s; after the effect shows, OK is enabled 1.5 s
        // later.
        yield return new WaitForSeconds(1.5f);
        //新手引导条件的触发
        if (PlayerPrefs.HasKey("NewGuide")==false&&result==GameResult.Win)
        {
            // The guide event fires only when the NewGuide key is absent and the level was won.
            GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
        }
        ok.GetComponent<BoxCollider>().enabled = true;

    }

    /// <summary>
    /// 星级任务查询
    /// </summary>
    private void TaskCheck()
    {  
        // Re-evaluates the linked task of every level returned by GetUnlockAllLevelData, not only
        // the current level.
        List<SaveDataManager.LevelData> unlockDatas = BaseSingleton<SaveDataManager>.Instance.GetUnlockAllLevelData();
        bool isCheck = false;
        if (unlockDatas != null)
        {
            foreach(SaveDataManager.LevelData d in unlockDatas)
            {
                gamedef.LevelDefine define = LevelConfigHelper.Instance.Get(d.levelID);
                gamedef.TaskMainDefine tMDefine = TaskConfigHelper.Instance.Get(define.LinkTaskID);
                List<TaskTargetType> targetTypes = GetTaskTargets(tMDefine.Target);
                // A target type that is not listed stays true. A Target of "1" needs only a
                // Complete record, while "1/2" also needs exactly 3 stars.
                bool isCheckOne = true;
                bool isCheckTwo = true;
                foreach(TaskTargetType type in targetTypes)
                {
                    switch (type)
                    {
                        case TaskTargetType.CompleteLevel:
                            isCheckOne = d.type == SaveDataManager.LevelType.Complete;
                            break;
                        case TaskTargetType.AllStar:
                            isCheckTwo = d.starCount == 3;
                            break;
                    }
                }
                isCheck = isCheckOne && isCheckTwo;
                if (isCheck == true)
                {
                    SaveDataManager.TaskData taskData = BaseSingleton<SaveDataManager>.Instance.GetTaskData(tMDefine.ID);
                    // Only a task in Progress moves to Complete; missing or already completed
                    // tasks are left alone.
                    if (taskData != null && taskData.state == SaveDataManager.TaskData.TaskState.Progress)
                    {
                        BaseSingleton<SaveDataManager>.Instance.SaveTaskData(new SaveDataManager.TaskData(tMDefine.ID, SaveDataManager.TaskData.TaskState.Complete));
                    }
                }
            }
        }    
    }

    /// <summary>
    /// 切割出Target里面的内容（字符串数组）
    /// </summary>
    /// <returns></returns>
    private List<TaskTargetType> GetTaskTargets(string target)
    {
        // "1/2" gives [CompleteLevel, AllStar]. int.Parse throws FormatException on a non-numeric
        // part, and numbers outside the enum are cast anyway and then ignored by TaskCheck's
        // switch.
        string[] ids = target.Split('/');
        List<TaskTargetType> ids2 = new List<TaskTargetType>();
        foreach (string str in ids)
        {
            ids2.Add((TaskTargetType)int.Parse(str));
        }
        return ids2;
    }

    /// <summary>
    /// 检查 选关任务 未完成
    /// </summary>
    /// <returns></returns>
    private bool CheckLevelComplete()
    {
        // True when the saved LevelSan int is 0; OpenPackageDialog checks the same key to skip its
        // dialogs.
        bool wait = false;
        if (BaseSingleton<SaveDataManager>.Instance.Get<int>("LevelSan") == 0)  wait = true;
        return wait;
    }
    
    /// <summary>
    /// 根据胜利与失败，设置对应的礼包
    /// </summary>
    /// <param name="result"></param>
    private void InitBoxProp(GameResult result)
    {
        //游戏新手引导不弹礼包
        if (LocalMode.Instance.NewGuideID <= 34 && CheckLevelComplete())
        {
            // Both side panels hide only when NewGuideID is at most 34 and LevelSan is 0.
            leftPk.gameObject.SetActive(false);
            rightPk.gameObject.SetActive(false);
            return;
        }
        switch (result)
        {
            case GameResult.Win:
                // Each side panel shows only when SDKManager gives a non-zero gift ID for that
                // result, and only then is it filled by LuckDrawController; a loss uses the Fail
                // IDs.
                uint winLeftId = BaseSingleton<SDKManager>.Instance.WinLeftGiftID;
                leftPk.gameObject.SetActive(winLeftId != 0);
                if(winLeftId!=0) LuckDrawController.InitPackageBuyInfor(leftPk.GetChild(0), winLeftId);
                uint winRightId = BaseSingleton<SDKManager>.Instance.WinRightGiftID;
                rightPk.gameObject.SetActive(winRightId != 0);               
                if (winRightId != 0) LuckDrawController.InitPackageBuyInfor(rightPk.GetChild(0), winRightId);
                break;
            case GameResult.Lose:
                uint loseLeftId = BaseSingleton<SDKManager>.Instance.FailLeftGiftID;
                leftPk.gameObject.SetActive(loseLeftId != 0);
                if (loseLeftId != 0) LuckDrawController.InitPackageBuyInfor(leftPk.GetChild(0), loseLeftId);
                uint loseRightId = BaseSingleton<SDKManager>.Instance.FailRightGiftID;
                rightPk.gameObject.SetActive(loseRightId != 0);
                if (loseRightId != 0) LuckDrawController.InitPackageBuyInfor(rightPk.GetChild(0), loseRightId);
                break;
        }
    }

    /// <summary>
    /// 胜利后依次弹出SDK礼包
    /// </summary>
    private void OpenPackageDialog(GameResult result)
    {
        //游戏新手引导不弹礼包
        if (BaseSingleton<SaveDataManager>.Instance.Get<int>("LevelSan") == 0)  return;
        // Only a win opens dialogs. The chain starts with 10010, and each buyCall opens the next
        // one, 10015, then 10016, then LastPackage, unless CheckStarToPackage cuts it short. The
        // three package types run the same chain, except that NormalDialog's last step calls
        // LastPackage only for LevelID above 10003.
        if (result == GameResult.Win)
        {
            BaseSingleton<BattleUIPackage>.Instance.onSDK = true;
            switch (BaseSingleton<SDKManager>.Instance.PackageType)
            {
                //三个礼包
                case SDKManager.PackageTypeEnum.MoreDialog:
                    BaseSingleton<BattleUIPackage>.Instance.OpenUI(10010, BattleUIPackage.Type.Small);
                    // When the star limit is reached, CheckStarToPackage has already set buyCall
                    // to the final step, so returning here leaves that handler in place.
                    if (CheckStarToPackage(SDKManager.PackageTypeEnum.MoreDialog) == false) return;
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                    {
                        BaseSingleton<BattleUIPackage>.Instance.OpenUI(10015, BattleUIPackage.Type.Small);
                        if (CheckStarToPackage(SDKManager.PackageTypeEnum.MoreDialog) == false) return;
                        BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                        BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                        {
                            BaseSingleton<BattleUIPackage>.Instance.OpenUI(10016, BattleUIPackage.Type.Small);
                            BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                            BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                            {
                                LastPackage();
                            };
                        };
                    };
                    break;
                // 两个礼包
                case SDKManager.PackageTypeEnum.LessDialog:
                    Debug.LogError(111);
                    BaseSingleton<BattleUIPackage>.Instance.OpenUI(10010, BattleUIPackage.Type.Small);
                    if (CheckStarToPackage(SDKManager.PackageTypeEnum.LessDialog) == false) return;
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                    {
                        BaseSingleton<BattleUIPackage>.Instance.OpenUI(10015, BattleUIPackage.Type.Small);
                        if (CheckStarToPackage(SDKManager.PackageTypeEnum.LessDialog) == false) return;
                        BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                        BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                        {
                            BaseSingleton<BattleUIPackage>.Instance.OpenUI(10016, BattleUIPackage.Type.Small);
                            BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                            BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                            {
                                LastPackage();
                            };
                        };
                    };
                    break;
                // 普通礼包
                case SDKManager.PackageTypeEnum.NormalDialog:
                    BaseSingleton<BattleUIPackage>.Instance.OpenUI(10010, BattleUIPackage.Type.Small);
                    if (CheckStarToPackage(SDKManager.PackageTypeEnum.NormalDialog) == false) return;
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                    {
               
                        BaseSingleton<BattleUIPackage>.Instance.OpenUI(10015, BattleUIPackage.Type.Small);
                        if (CheckStarToPackage(SDKManager.PackageTypeEnum.NormalDialog) == false) return;
                        BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                        BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                        {
                            BaseSingleton<BattleUIPackage>.Instance.OpenUI(10016, BattleUIPackage.Type.Small);
                            BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                            BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
                    {
                        if(LocalMode.Instance.playerInfo.LevelID>10003) LastPackage();
                    };
                        };
                    };
                    break;
            }
        }
    }

    /// <summary>
    /// 验证根据星级是否需要买礼包
    /// </summary>
    /// <param name="type"></param>
    /// <returns></returns>
    private bool CheckStarToPackage(SDKManager.PackageTypeEnum type)
    {
        // Allows one more dialog for each star beyond the first. On the first result shown with 3
        // stars, both checks pass (index 1→2→3) and all three dialogs open. With 2 stars, buying
        // 10015 goes to the final step; with 1 star, buying 10010 does.
        if (index >= starNum)
        {
            BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
            BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
            {
                //普通礼包要求 两个
                if(type==SDKManager.PackageTypeEnum.NormalDialog)
                {
                    if(LocalMode.Instance.playerInfo.LevelID>10003) LastPackage();
                }
                else
                {
                    LastPackage();
                }            
            };
            return false;
        }
        index++;
        return true;
    }

    /// <summary>
    /// 最后一个礼包
    /// </summary>
    private void LastPackage()
    {
        // An even LevelID opens 10004 and an odd one opens 10006; buying either sets
        // Time.timeScale back to 1.
        if (LocalMode.Instance.playerInfo.LevelID % 2 == 0)
        {
            BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
            BaseSingleton<BattleUIPackage>.Instance.OpenUI(10004, BattleUIPackage.Type.Small);
            BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
            {
                Time.timeScale = 1;
            };
        }
        else
        {
            BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
            BaseSingleton<BattleUIPackage>.Instance.OpenUI(10006, BattleUIPackage.Type.Small);
            BaseSingleton<BattleUIPackage>.Instance.buyCall = () =>
            {
                Time.timeScale = 1;
            };
        }
    }
}
