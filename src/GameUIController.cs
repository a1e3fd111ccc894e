/*
 * Drives the in-battle HUD of defence levels. Awake caches the time, wave, friend and town panels
 * by searching the hierarchy by child name, and Init then picks which panels show for a level type
 * and a story type. Other controllers push numbers in through ShowTips and ShowHPInfor. Start
 * subscribes MaxWaveWarning to GlobalEvent.IsMaxWave, and OnDestroy removes it. Each such event
 * starts a coroutine that shows the warning for 2.5 seconds, with the left tag, the right tag or
 * both chosen from the current wave's spawn point in config. Awake must run before Init, because
 * Init uses the cached transforms.
 */
using UnityEngine;
using System.Collections;

public class GameUIController : BaseSingleton<GameUIController> {

    /// <summary>
    /// Optional: when it is null, Awake skips the tag lookup and ShowWarn ends at once.
    /// </summary>
    public GameObject maxWaveWarn;

    Transform remainTime;
    Transform remainWave;
    UILabel timeTip;
    UILabel waveTip;

    Transform infor;
    internal UISprite friendHP;
    internal UISprite power;
    internal UILabel friendBlood;
    UISprite head;

    Transform townInfor;
    internal UISprite townHP;
    internal UILabel townHPTxt;

    GameObject leftWarn;
    GameObject rightWarn;

    /// <summary>
    /// ShowWarn reads this for the current wave's spawn point. Start takes DenfenceConfig.instance,
    /// and TownController also assigns it before calling Init.
    /// </summary>
    public DenfenceConfig config { get; set; }

    Transform pause;

    /// <summary>
    /// Calls the base Awake first, then caches references by child name. Each lookup expects that
    /// child to exist in the prefab.
    /// </summary>
    void Awake() {
        base.Awake();
        remainTime = UITools.RecursiveSearch(transform, "Def_Time");
        remainWave = UITools.RecursiveSearch(transform, "Def_Wave");
        timeTip = remainTime.FindChild("Label").GetComponent<UILabel>();
        waveTip = remainWave.FindChild("Label").GetComponent<UILabel>();

        infor = UITools.RecursiveSearch(transform, "FriendInfor");
        friendHP = UITools.RecursiveSearch(infor, "HP").GetComponent<UISprite>();
        power = UITools.RecursiveSearch(infor, "SkillPower").GetComponent<UISprite>();
        friendBlood = UITools.RecursiveSearch(infor, "Blood").GetComponent<UILabel>();
        head = UITools.RecursiveSearch(infor, "Head").GetComponent<UISprite>();

        townInfor = UITools.RecursiveSearch(transform, "TownInfor");
        townHP = UITools.RecursiveSearch(townInfor, "HP").GetComponent<UISprite>();
        townHPTxt = UITools.RecursiveSearch(townInfor, "HPText").GetComponent<UILabel>();

        if (maxWaveWarn != null) {
            leftWarn = maxWaveWarn.transform.FindChild("TagLeft").gameObject;
            rightWarn = maxWaveWarn.transform.FindChild("TagRight").gameObject;
            // The warning starts hidden, so it only appears once ShowWarn turns it on.
            if (maxWaveWarn.activeSelf)
                maxWaveWarn.SetActive(false);
        }
    }

    void Start() {
        config = DenfenceConfig.instance;

        // Without a DenfenceConfig instance, the None cases hide every optional panel.
        if(config == null) {
            Init(DenfenceConfig.DefenceLevelType.None, DenfenceConfig.StoryType.None);
        }

        // Paired with the unsubscribe in OnDestroy, so a destroyed HUD gets no more events.
        GlobalEvent.IsMaxWave += MaxWaveWarning;

        pause = UITools.RecursiveSearch(transform.parent, "PauseGame");
        
        // The pause button is hidden only while both conditions hold: the guide id is below 14 and
        // the level is 10001.
        if(LocalMode.Instance.NewGuideID < 14 && LocalMode.Instance.playerInfo.LevelID == 10001) {
            pause.gameObject.SetActive(false);
        }
    }

    void OnDestroy() {
        GlobalEvent.IsMaxWave -= MaxWaveWarning;
    }

    /// <summary>
    /// The two switches work independently: levelType picks the time or wave counter, and storyType
    /// picks the town or friend panel. Enum values not listed here leave those panels as they were.
    /// </summary>
    public void Init(DenfenceConfig.DefenceLevelType levelType, DenfenceConfig.StoryType storyType) {

        switch (levelType) {
            case DenfenceConfig.DefenceLevelType.TimeType:
                remainTime.gameObject.SetActive(true);
                remainWave.gameObject.SetActive(false);
                break;
            case DenfenceConfig.DefenceLevelType.WaveType:
                remainTime.gameObject.SetActive(false);
                remainWave.gameObject.SetActive(true);
                break;
            case DenfenceConfig.DefenceLevelType.None:
                remainTime.gameObject.SetActive(false);
                remainWave.gameObject.SetActive(false);
                break;
        }

        switch (storyType) {
            case DenfenceConfig.StoryType.TownDefence:
                townInfor.gameObject.SetActive(true);
                infor.gameObject.SetActive(false);
                break;
            case DenfenceConfig.StoryType.SelfDefence:
                townInfor.gameObject.SetActive(false);
                infor.gameObject.SetActive(true);
                // Only SelfDefence picks the head icon from the player's actor. Encounter shows
                // the friend panel but leaves the head sprite to the string overload.
                GetHeadIcon();
                break;
            case DenfenceConfig.StoryType.None:
                townInfor.gameObject.SetActive(false);
                infor.gameObject.SetActive(false);
                break;
            case DenfenceConfig.StoryType.Encounter:
                townInfor.gameObject.SetActive(false);
                infor.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Picks one of two actor config entries, depending on whether the player's actor is
    /// TianShanXueLian.
    /// </summary>
    void GetHeadIcon() {
        if(LocalMode.Instance.playerInfo.Actor == LocalMode.ActorType.TianShanXueLian) {
            head.spriteName = ActorConfigHelper.Instance.Get(1005).HeadIcon;
        }else {
            head.spriteName = ActorConfigHelper.Instance.Get(1003).HeadIcon;
        }
        
    }

    public void GetHeadIcon( string iconName ) {
        head.spriteName = iconName;
    }

    /// <summary>
    /// fillAmount is the ratio: currentHP 15 of maxHP 20 gives 0.75 and the label "15/20".
    /// Encounter and SelfDefence share the friend bars, and None changes nothing.
    /// </summary>
    public void ShowHPInfor(DenfenceConfig.StoryType storyType ,float currentHP, float maxHP) {
        switch(storyType) {
            case DenfenceConfig.StoryType.TownDefence:
                townHP.fillAmount = currentHP / maxHP;
                townHPTxt.text = string.Format("{0}/{1}", currentHP, maxHP);
                break;
            case DenfenceConfig.StoryType.SelfDefence:
                friendHP.fillAmount = currentHP / maxHP;
                friendBlood.text = string.Format("{0}/{1}", currentHP, maxHP);
                break;
            case DenfenceConfig.StoryType.Encounter:
                friendHP.fillAmount = currentHP / maxHP;
                friendBlood.text = string.Format("{0}/{1}", currentHP, maxHP);
                break;
            case DenfenceConfig.StoryType.None:
                break;
        }
    }

    /// <summary>
    /// Counts the waves left, including the current one. For example, currentWave 3 of maxWave 10
    /// gives 10 - 3 + 1 = 8.
    /// </summary>
    public void ShowTips(int currentWave, int maxWave) {
        int c = maxWave - currentWave + 1;

        waveTip.text = string.Format("{0}波", c);
    }

    /// <summary>
    /// The bool argument is ignored. Each event starts a new ShowWarn, so overlapping coroutines
    /// each hide the warning after their own 2.5 seconds.
    /// </summary>
    void MaxWaveWarning(bool ismax) {
        StartCoroutine(ShowWarn());
    }

    IEnumerator ShowWarn() {

        if (maxWaveWarn == null)
            yield break;
        maxWaveWarn.SetActive(true);
        if(leftWarn != null && rightWarn != null) {
            // config.currentWave is 1-based, hence the -1 when indexing config.data.
            switch (config.data[config.currentWave - 1].pos) {
                case DenfenceConfig.BrithPoint.Right:
                    rightWarn.SetActive(true);
                    leftWarn.SetActive(false);
                    break;
                case DenfenceConfig.BrithPoint.Left:
                    rightWarn.SetActive(false);
                    leftWarn.SetActive(true);
                    break;
                case DenfenceConfig.BrithPoint.RandomPos:
                    rightWarn.SetActive(true);
                    leftWarn.SetActive(true);
                    break;
            }
        }
        // WaitForSeconds runs on scaled time, so the warning stays up longer while timeScale is
        // reduced.
        yield return new WaitForSeconds(2.5f);
        maxWaveWarn.SetActive(false);
    }
}
