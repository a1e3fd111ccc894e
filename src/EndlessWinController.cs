/*
 * Runs the endless-mode win panel. Show applies the player's score and coin bonus percentages,
 * adds the boosted gold to the saved "Gold" total, marks tasks 1001 and 2003 complete, and opens
 * promotional package dialogs based on the SDK package type. The Ok button hides this panel and
 * shows the settlement luck draw. At guide step 39 in fly mode, dialogs are skipped, and a
 * coroutine blocks Ok briefly and then fires the attack guide trigger.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 无线模式 胜利
/// </summary>
public class EndlessWinController : MonoBehaviour
{
    /// <summary>
    /// Scene object turned on at the end of Show.
    /// </summary>
    public GameObject effect;

    private UILabel score;

    private UILabel addScore;

    private UILabel gold;

    private UILabel addGold;

    private GameObject ok;

    void Awake()
    {
        score = UITools.RecursiveSearch(this.transform, "ScoreValue").GetComponent<UILabel>();
        addScore = UITools.RecursiveSearch(this.transform, "ScoreValueAdd").GetComponent<UILabel>();
        gold = UITools.RecursiveSearch(this.transform, "GoldValue").GetComponent<UILabel>();
        addGold = UITools.RecursiveSearch(this.transform, "GoldValueAdd").GetComponent<UILabel>();
        ok = this.transform.FindChild("Ok").gameObject;
    }

    void Start()
    {
        // Hiding this panel before showing the luck draw passes the settlement flow on to it.
        UIEventListener.Get(ok).onClick = delegate(GameObject go)
        {
            gameObject.SetActive(false);
            BaseSingleton<SettlementController>.Instance.luckDraw.gameObject.SetActive(true);
        };
    }

    public void Show()
    {
        // Re-enables Ok first, because CheckNewGuide may have left it disabled, and it may disable
        // it again right after.
        ok.GetComponent<BoxCollider>().enabled = true;
        OpenPackageDialog();
        int temp_score = GameData.GetInstance().Score;
        // The bonus is a fraction added to the base and truncated; e.g. score 1000 with ScoreAdd
        // 0.2 gives 1200.
        temp_score += (int)(temp_score * LocalMode.Instance.playerInfo.ScoreAdd);
        score.text = temp_score.ToString();
        // Shows the fraction as a percentage followed by "%)"; e.g. 0.2 shows "20%)".
        addScore.text = (LocalMode.Instance.playerInfo.ScoreAdd * 100).ToString() + "%)";
        int temp_gold = GameData.GetInstance().CoinNumber;
        temp_gold += (int)(temp_gold * LocalMode.Instance.playerInfo.CoinAdd);
        gold.text = temp_gold.ToString();
        addGold.text = (LocalMode.Instance.playerInfo.CoinAdd * 100).ToString() + "%)";

        // Adds the boosted gold to the saved total, so each call to Show pays out again.
        int t = BaseSingleton<SaveDataManager>.Instance.Get<int>("Gold");
        BaseSingleton<SaveDataManager>.Instance.Save<int>(t+temp_gold,"Gold");
        
        effect.SetActive(true);
        // 成功使用3次技能
        if(BaseSingleton<SaveDataManager>.Instance.GetTaskData(1001).state == SaveDataManager.TaskData.TaskState.NotComplete)
        {
            BaseSingleton<SaveDataManager>.Instance.SaveTaskData(new SaveDataManager.TaskData(1001, SaveDataManager.TaskData.TaskState.Complete));
        }
       

        // 成功飞行3次
         if(BaseSingleton<SaveDataManager>.Instance.GetTaskData(2003).state == SaveDataManager.TaskData.TaskState.NotComplete)
         {
            BaseSingleton<SaveDataManager>.Instance.SaveTaskData(new SaveDataManager.TaskData(2003, SaveDataManager.TaskData.TaskState.Complete));
         }
    }

    private void OpenPackageDialog()
    {
        // 飞行结束，新手引导结束
        if (LocalMode.Instance.NewGuideID == 39 && LocalMode.Instance.Level == LevelType.FlyMode)
        {
            StartCoroutine(CheckNewGuide());
            return;
        }

        switch (BaseSingleton<SDKManager>.Instance.PackageType)
        {
            case SDKManager.PackageTypeEnum.MoreDialog:
                 // MoreDialog and LessDialog act the same: package 10014 opens, and buying it
                 // opens one follow-up package.
                 BaseSingleton<BattleUIPackage>.Instance.OpenUI(10014, BattleUIPackage.Type.Small);
                 BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                BaseSingleton<BattleUIPackage>.Instance.buyCall = delegate 
                {
                    // Random.Range with int bounds returns 0 or 1, so 10004 and 10006 each come up
                    // half the time.
                    var index = UnityEngine.Random.Range(0, 2) < 1 ? 10004 : 10006;
                    BaseSingleton<BattleUIPackage>.Instance.OpenUI((uint)index, BattleUIPackage.Type.Small);
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                    // The follow-up purchase only clears buyCall, ending the chain.
                    BaseSingleton<BattleUIPackage>.Instance.buyCall = delegate
                    {
                        BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                    };
                };
                break;
            case SDKManager.PackageTypeEnum.LessDialog:
                 BaseSingleton<BattleUIPackage>.Instance.OpenUI(10014, BattleUIPackage.Type.Small);
                 BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                 BaseSingleton<BattleUIPackage>.Instance.buyCall = delegate
                 {
                     var index = UnityEngine.Random.Range(0, 2) < 1 ? 10004 : 10006;
                     BaseSingleton<BattleUIPackage>.Instance.OpenUI((uint)index, BattleUIPackage.Type.Small);
                     BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                     BaseSingleton<BattleUIPackage>.Instance.buyCall = delegate
                     {
                         BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
                     };
                 };
                break;
            case SDKManager.PackageTypeEnum.NormalDialog:
                break;
        }
    }

    // 新手引导阶段 显示礼包后 达到攻击小兵的效果
    IEnumerator CheckNewGuide()
    {
        // Ok can't be clicked for 1.5 s, so the panel can't be dismissed before the guide step
        // fires.
        ok.GetComponent<BoxCollider>().enabled = false;
        yield return new WaitForSeconds(1.5f);
        ok.GetComponent<BoxCollider>().enabled = true;
        // The guide state is checked again after the wait, so the trigger only fires if the guide
        // is still at step 39 in fly mode.
        if (LocalMode.Instance.NewGuideID == 39 && LocalMode.Instance.Level == LevelType.FlyMode)
        {
            GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
        }
    }
}
