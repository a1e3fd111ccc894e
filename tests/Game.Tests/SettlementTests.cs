/*
 * Drives the settlement, luck draw and weapon screen through GameObject trees built here, named
 * after the paths their controllers and Host.Find look up. Each test first builds a screen
 * (BuildSettlement, or BuildTown then BuildWeaponScreen). Battle then sets the level and the
 * battle's results, and a GlobalEvent.DispatchGameOver or clicks follow, with Host.Frame and
 * RunFrames advancing frames in between. Results are read back from labels and from
 * SaveDataManager. The constructor gives every test a fresh prefs file and resets the static
 * LocalMode and DenfenceConfig state the controllers read, and Dispose deletes that file.
 */
using System;
using System.IO;
using gamedef;
using UnityEngine;
using Xunit;

/// <summary>
/// Settlement, luck draw and weapons: the end-of-level screens, the card draw and the
/// weapon screen, through their real controllers over the stand-in world.
/// </summary>
public class SettlementTests : IDisposable
{
    /// <summary>
    /// The SaveDataManager from StartScene.Build; every check on gold, diamonds, levels, tasks,
    /// equipment and actors reads through it.
    /// </summary>
    private readonly SaveDataManager save;

    /// <summary>
    /// xUnit builds a new instance for every test, so this setup runs before each one and leaves
    /// the shared statics in the same state every time.
    /// </summary>
    public SettlementTests()
    {
        // Build points Host at a new temporary prefs file and resets it, so saves from another
        // test are not seen.
        save = StartScene.Build("settle");
        // The battle scene's gift dialogs.
        new GameObject("BattleUIPackage").AddComponent<BattleUIPackage>();
        // A static left set by StarsCountTheGoalsMet would make kills replace the score goal in
        // every later test.
        DenfenceConfig.instance = null;
        // Empty purses (a new player starts with GameConfig's), past the guide.
        save.Save(0, "Gold");
        save.Save(0, "Diamond");
        save.Save(0, "Energy");
        // Step 40 is past guide step 29, so the luck draw deals the diamond card unless a test
        // lowers NewGuideID.
        save.Save(40, "NewGuide");
        LocalMode.Instance.NewGuideID = 40;
        // Level mode with LevelIn picks the level result panel; the endless test switches Level to
        // Endless.
        LocalMode.Instance.IsLevel = false;
        LocalMode.Instance.Level = LevelType.LevelIn;
        // A new PlayerInfo drops the LevelID and bonuses that an earlier test's Battle call wrote.
        LocalMode.Instance.playerInfo = new LocalMode.PlayerInfo();
    }

    public void Dispose()
    {
        // Removes the temporary prefs file that StartScene.Build created for this test.
        File.Delete(Host.PrefsPath);
    }

    #region jobs

    [Fact]
    public void LevelWonRatesTheGoalsSavesTheStarsAndGoesOnToTheLuckDraw()
    {
        // The returned controller is kept so its luckDraw can be checked after the OK click.
        SettlementController settlement = BuildSettlement();
        // Worked numbers: score 1000 with a 0.1 bonus gives 1000 × 1.1 = 1100, and 100 coins with
        // a 0.5 bonus give 100 × 1.5 = 150 gold, added to the zero purse. Health 80 of 100 is 0.8.
        Battle(10001, 1000, 100, 0.1f, 0.5f, 80);
        // Task 1002 starts not complete, so the win can be seen to complete it.
        save.SaveTaskData(new SaveDataManager.TaskData(1002, SaveDataManager.TaskData.TaskState.NotComplete));

        // Every check up to the frames below runs with no frame in between, so the settlement
        // saves and fills its labels while handling this event.
        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);

        Assert.Equal("1100", Label("WinLevel/ScoreValue"));
        Assert.Equal("150", Label("WinLevel/GoldValue"));
        Assert.Equal(150, save.Get<int>("Gold"));
        Assert.Contains("(完成)", Label("WinLevel/GridDesc/Desc2"));
        SaveDataManager.LevelData level = save.GetLevelData(10001);
        Assert.Equal(SaveDataManager.LevelType.Complete, level.type);
        // Three stars: score 1000 and health 0.8 meet 10001's goals (see StarsCountTheGoalsMet).
        Assert.Equal(3, level.starCount);
        // The win also unlocks the next level, 10002.
        Assert.Equal(SaveDataManager.LevelType.Unlock, save.GetLevelData(10002).type);
        Assert.Equal(SaveDataManager.TaskData.TaskState.Complete, save.GetTaskData(1002).state);

        // The win Effect starts inactive in BuildSettlement and is checked only after these 400
        // frames.
        Host.RunFrames(400);
        Assert.True(Host.Find("Settlement/WinLevel/Effect").activeSelf);
        // After a win, OK hides the result panel and opens the luck draw instead of leaving the
        // scene.
        Host.Click("Settlement/WinLevel/OkLevelButton");
        Assert.False(Host.Find("Settlement/WinLevel").activeSelf);
        Assert.True(settlement.luckDraw.gameObject.activeSelf);
        // Host.Exceptions gathers errors raised while frames and clicks ran; it must stay empty.
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void LevelLostSavesNoProgressAndGoesBackToTheTown()
    {
        BuildSettlement();
        Battle(10001, 1000, 100, 0.1f, 0.5f, 80);
        save.SaveTaskData(new SaveDataManager.TaskData(1002, SaveDataManager.TaskData.TaskState.NotComplete));

        // The Lose comes first. Because a settlement takes only its first result, the later Win
        // must leave no save behind.
        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Lose);
        // The win DenfenceConfig raises a frame later (clearing the last enemy) is not shown.
        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);

        // Stars stay 0 and the level stays merely unlocked. 10002 gets no record at all, so
        // GetLevelData returns null.
        Assert.Equal(0, save.GetLevelData(10001).starCount);
        Assert.Equal(SaveDataManager.LevelType.Unlock, save.GetLevelData(10001).type);
        Assert.Null(save.GetLevelData(10002));
        Assert.Equal(SaveDataManager.TaskData.TaskState.NotComplete, save.GetTaskData(1002).state);
        Assert.Contains("(未完成)", Label("WinLevel/GridDesc/Desc1"));

        // After a loss, OK loads the town scene; the load needs frames before the active scene's
        // name changes.
        Host.Click("Settlement/WinLevel/OkLevelButton");
        Host.RunFrames(5);
        Assert.Equal("MainUI", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void EndlessSettlementAddsTheBonusesAndSavesTheGold()
    {
        SettlementController settlement = BuildSettlement();
        // Worked numbers: 1234 × 1.15 = 1419.1, shown as 1419. 200 coins × 1.5 = 300, added to the
        // 20 saved below for 320.
        Battle(10001, 1234, 200, 0.15f, 0.5f, 80);
        // Level Endless makes the settlement choose the EndlessWin panel even though the event
        // below carries LevelIn.
        LocalMode.Instance.Level = LevelType.Endless;
        save.Save(20, "Gold");
        // Tasks 1001 and 2003 are both completed by this one endless result.
        save.SaveTaskData(new SaveDataManager.TaskData(1001, SaveDataManager.TaskData.TaskState.NotComplete));
        save.SaveTaskData(new SaveDataManager.TaskData(2003, SaveDataManager.TaskData.TaskState.NotComplete));

        // Cleared waves or time up in endless mode raise LevelIn (DenfenceConfig); only TownDamage raises Endless.
        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);

        Assert.Equal("1419", Label("EndlessWin/ScoreValue"));
        Assert.Equal("300", Label("EndlessWin/GoldValue"));
        Assert.Equal(320, save.Get<int>("Gold"));
        Assert.Equal(SaveDataManager.TaskData.TaskState.Complete, save.GetTaskData(1001).state);
        Assert.Equal(SaveDataManager.TaskData.TaskState.Complete, save.GetTaskData(2003).state);

        Host.Frame();
        // The endless panel's OK also leads to the luck draw.
        Host.Click("Settlement/EndlessWin/Ok");
        Assert.True(settlement.luckDraw.gameObject.activeSelf);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void LuckDrawDealsEightPrizesAndSavesEachByItsKind()
    {
        SettlementController settlement = BuildSettlement();
        // Guide step 15 makes the rest of the cards free (the Reward click below) and keeps the
        // diamond card out of the deal.
        LocalMode.Instance.NewGuideID = 15;
        LuckDrawController draw = DealCards(settlement);

        Transform grid = draw.grid;
        Assert.Equal(8, grid.childCount);
        // The picked card always turns up the most likely prize: 5 energy (50001).
        Host.Click(grid.GetChild(3).name);
        Assert.Equal("50001", grid.GetChild(3).name);
        Assert.Equal(5, save.Get<int>("Energy"));
        // The cards' colliders are off now: a second click saves nothing more.
        Host.Click("50001");
        Assert.Equal(5, save.Get<int>("Energy"));

        // The 120 frames let the cards finish turning before Reward is pressed.
        Host.RunFrames(120);
        // Guide step 15: the rest are free.
        Host.Click("Reward");
        // The free rest is saved by kind: 1500 gold, 2 of bag item 104, weapon 3001011 under
        // equipment key 10052, and actor 1004 as owned.
        Assert.Equal(1500, save.Get<int>("Gold"));
        Assert.Contains("104:2", save.Get<string>("Bag"));
        Assert.Equal(3001011, save.GetEquipData("10052").ID);
        Assert.True(save.HasPlayerActor(1004));
        // close1 turning active is how the tests see that the draw has ended.
        Assert.True(draw.close1.gameObject.activeSelf);
        Assert.Empty(Host.Exceptions);
    }

    [Fact]
    public void WeaponIsChosenEquippedAndUpgraded()
    {
        // The weapon screen lists the weapons of the saved current actor, 1005; BuildTown saves it
        // and runs the town's first frame.
        BuildTown(1005);
        // Weapon 2 from a luck draw; weapon 1 is seeded by the screen, neither marked worn.
        save.SaveEquipData(new SaveDataManager.EquipData(3001011, 0));
        // 150 gold pays one level at 100 but not the next at 200. The 100 diamonds pay the 50 that
        // shop item 13001 costs.
        save.Save(150, "Gold");
        save.Save(100, "Diamond");
        BuildWeaponScreen();
        Host.Frame();
        WeaponMainInfor main = Host.Find("WeaponList/WeaponMain").GetComponent<WeaponMainInfor>();
        // Weapon 1 is selected first and, with no weapon saved as worn, is shown as the equipped
        // one.
        Assert.Equal(1, main.SelectWpID());
        Assert.True(Host.Find("WeaponList/WeaponMain/Buttons/LevelUp/Image_HasEquip").activeSelf);

        // Put on weapon 2, then weapon 1 again: each is saved worn, the other not.
        Host.Click("Weapon_2");
        Host.Click("Image_Equip");
        // The Equip key holds ID:worn pairs joined by '/'. Equipping moves the worn flag to the
        // chosen weapon and clears it on the other.
        Assert.Equal("3001011:1/3001001:0", save.Get<string>("Equip"));
        Host.Click("Weapon_1");
        Host.Click("Image_Equip");
        Assert.Equal("3001011:0/3001001:1", save.Get<string>("Equip"));

        // One level of weapon 1: its row costs 100 gold.
        Host.Click("Image_UpOneLvl");
        // Worked numbers: 150 − 100 = 50 gold left, and the record under 10051 moves from 3001001
        // to 3001002, shown as level 2.
        Assert.Equal(50, save.Get<int>("Gold"));
        Assert.Equal(3001002, save.GetEquipData("10051").ID);
        Assert.Equal("2", Text("WeaponMain/MainProperty/Text_Level"));
        // the one-level price shown is the next level's
        Assert.Equal("200", Text("WeaponMain/Buttons/LevelUp/UpOne/Text_UpOneLvl"));

        // To the top through shop item 13001 (50 diamonds).
        Host.Click("Image_UpMax");
        // Worked numbers: 100 − 50 = 50 diamonds left, and the ID jumps to 3001010. The max badge
        // then shows and the one-level button is hidden.
        Assert.Equal(50, save.Get<int>("Diamond"));
        Assert.Equal(3001010, save.GetEquipData("10051").ID);
        Assert.True(Host.Find("WeaponList/WeaponMain/Image_HasMax").activeSelf);
        Assert.False(Host.Find("WeaponList/WeaponMain/Buttons/LevelUp/UpOne").activeSelf);
        // A weapon of the role not owned yet can be neither put on nor upgraded.
        Host.Click("Weapon_3");
        // Both the equip and the one-level buttons are hidden for weapon 3.
        Assert.False(Host.Find("WeaponList/WeaponMain/Buttons/LevelUp/Image_Equip").activeSelf);
        Assert.False(Host.Find("WeaponList/WeaponMain/Buttons/LevelUp/UpOne").activeSelf);
        Assert.Empty(Host.Exceptions);
    }

    #endregion

    #region rules

    [Theory]
    [InlineData(10001u, 10002u)]
    [InlineData(10008u, 20001u)]
    [InlineData(20008u, 0u)]
    public void AWinOpensTheNextLevelAndTheLastOneOpensNone(uint levelID, uint next)
    {
        BuildSettlement();
        // Score 5000 and full health with no bonuses, so the win counts whatever the level's
        // goals.
        Battle(levelID, 5000, 0, 0, 0, 100);

        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);

        // next 0 marks the last level. The level just won is then the only record, so
        // GetUnlockAllLevelData, which also lists complete levels, holds exactly one entry.
        if (next != 0)
            Assert.Equal(SaveDataManager.LevelType.Unlock, save.GetLevelData(next).type);
        else
            Assert.Single(save.GetUnlockAllLevelData());
    }

    [Theory]
    // Score 1000 meets 10001's 1000 and HP 0.8 its 0.4: three stars; too little of either loses one.
    [InlineData(1000, 80, -1, 3)]
    [InlineData(999, 80, -1, 2)]
    [InlineData(1000, 30, -1, 2)]
    [InlineData(999, 30, -1, 1)]
    // With the defence config in the scene, kills (target 20) replace the score goal.
    [InlineData(0, 80, 20, 3)]
    [InlineData(5000, 80, 19, 2)]
    public void StarsCountTheGoalsMet(int score, float hp, int kills, int stars)
    {
        // Kills of −1 leave DenfenceConfig null, so the score goal applies. Zero or more put a
        // config in the scene with that kill count.
        if (kills >= 0)
        {
            DenfenceConfig.instance = new GameObject("Denfence").AddComponent<DenfenceConfig>();
            DenfenceConfig.instance.killEnemy = kills;
        }
        BuildSettlement();
        // hp is out of the countdown's maxTime of 100, so 80 reads as 0.8 and 30 as 0.3 against
        // the 0.4 goal.
        Battle(10001, score, 0, 0, 0, hp);

        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);

        // Example row (5000, 80, 19): the high score no longer counts, and 19 kills miss the
        // target of 20, giving two stars.
        Assert.Equal(stars, save.GetLevelData(10001).starCount);
    }

    [Fact]
    public void SavedStarsOnlyGoUpAndAnAllStarTaskNeedsThree()
    {
        SettlementController settlement = BuildSettlement();
        // 10002's task 1003 asks for the level and all stars.
        save.SaveTaskData(new SaveDataManager.TaskData(1003, SaveDataManager.TaskData.TaskState.NotComplete));
        // Level 10002 starts complete with 2 saved stars.
        save.SaveLevelData(new SaveDataManager.LevelData(10002, SaveDataManager.LevelType.Complete, 2));
        // Score 0 and health 0.1 meet only the level goal, one star, which must not lower the
        // saved 2.
        CountdownController countdown = Battle(10002, 0, 0, 0, 0, 10);

        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);
        Assert.Equal(2, save.GetLevelData(10002).starCount);
        Assert.Equal(SaveDataManager.TaskData.TaskState.NotComplete, save.GetTaskData(1003).state);

        // Score 5000 and full health meet every goal. The Player object from the first Battle is
        // still there, so its countdown is set directly.
        GameData.GetInstance().Score = 5000;
        countdown.countdown = 100;
        // A fresh settlement is needed, because the old one ignores a second result.
        NextBattle(settlement);
        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Win);
        Assert.Equal(3, save.GetLevelData(10002).starCount);
        Assert.Equal(SaveDataManager.TaskData.TaskState.Complete, save.GetTaskData(1003).state);
    }

    [Fact]
    public void TheThirdRoundOfTheDayCompletesTheRoundsTask()
    {
        save.SaveTaskData(new SaveDataManager.TaskData(2002, SaveDataManager.TaskData.TaskState.NotComplete));
        // Worked numbers: one round is already counted today; each settled round, lost ones too,
        // adds one, so two more give 3.
        save.Save(1, "LvlCount");
        SettlementController settlement = BuildSettlement();
        Battle(10001, 0, 0, 0, 0, 0);
        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Lose);
        Assert.Equal(SaveDataManager.TaskData.TaskState.NotComplete, save.GetTaskData(2002).state);

        // The second round needs a new settlement, since one accepts only its first result.
        NextBattle(settlement);
        GlobalEvent.DispatchGameOver(LevelType.LevelIn, GameResult.Lose);
        Assert.Equal(3, save.Get<int>("LvlCount"));
        Assert.Equal(SaveDataManager.TaskData.TaskState.Complete, save.GetTaskData(2002).state);
    }

    [Theory]
    // Up to guide step 29 the diamonds (103, card 50009) stay out and the rarest card 50008 is in;
    // later 50009 comes in and pushes out 50008.
    [InlineData(15u, "50008", "50009")]
    [InlineData(40u, "50009", "50008")]
    public void TheDiamondPrizeIsDealtOnlyAfterTheGuide(uint guideStep, string dealt, string left)
    {
        SettlementController settlement = BuildSettlement();
        LocalMode.Instance.NewGuideID = guideStep;
        // NewGuideID is set before dealing, because the deal decides whether the diamond card goes
        // in.
        LuckDrawController draw = DealCards(settlement);

        Assert.Equal(8, draw.grid.childCount);
        // Cards are named after their prize IDs, so FindChild shows which prizes were dealt.
        Assert.NotNull(draw.grid.FindChild(dealt));
        Assert.Null(draw.grid.FindChild(left));
    }

    [Theory]
    // Shop 91011 asks 20 diamonds for the rest of the cards (guide step 20: no diamond prize).
    [InlineData(100, ConsumeType.Diamond, 80, true)]
    [InlineData(10, ConsumeType.Diamond, 10, false)]
    // A real-money price goes to the billing stand-in, which answers unpaid.
    [InlineData(100, ConsumeType.Rmb, 100, false)]
    public void TheRestOfTheCardsArePaidThroughTheShop(int diamonds, ConsumeType type, int left, bool drawn)
    {
        SettlementController settlement = BuildSettlement();
        // Unlike step 15, step 20 charges shop 91011's price for the rest, and being under 29 it
        // deals no diamond card.
        LocalMode.Instance.NewGuideID = 20;
        save.Save(diamonds, "Diamond");
        // The shop row is shared config, so its ConsumeType is changed for this case only and put
        // back in finally.
        ShopDefine shop = ShopConfigHelper.Instance.Get(91011);
        int consume = shop.ConsumeType;
        shop.ConsumeType = (int)type;
        try
        {
            LuckDrawController draw = DealCards(settlement);
            // The first card is free in every row; only the rest depends on payment.
            Host.Click(draw.grid.GetChild(0).name);
            Host.RunFrames(120);
            Host.Click("Reward");

            // Worked numbers: 100 − 20 = 80 diamonds and the rest drawn; 10 diamonds are too few
            // and stay 10. An Rmb price leaves the diamonds at 100, since billing answers unpaid.
            Assert.Equal(left, save.Get<int>("Diamond"));
            Assert.Equal(drawn, save.HasPlayerActor(1004));
            Assert.Equal(drawn ? 1500 : 0, save.Get<int>("Gold"));
            // close1 shows in every row, paid or not.
            Assert.True(draw.close1.gameObject.activeSelf);
        }
        finally
        {
            shop.ConsumeType = consume;
        }
    }

    [Fact]
    public void TooLittleMoneyLeavesTheWeaponAsItIs()
    {
        BuildTown(1005);
        // Weapon 1 is saved worn at its lowest level.
        save.SaveEquipData(new SaveDataManager.EquipData(3001001, 1));
        // Ninety-nine gold is one short of the 100 one-level price.
        save.Save(99, "Gold");
        BuildWeaponScreen();
        Host.Frame();

        Host.Click("Image_UpOneLvl");

        // Neither the gold, nor the saved ID, nor the shown level may change.
        Assert.Equal(99, save.Get<int>("Gold"));
        Assert.Equal(3001001, save.GetEquipData("10051").ID);
        Assert.Equal("1", Text("WeaponMain/MainProperty/Text_Level"));
    }

    #endregion

    #region the objects the screens look up

    private static GameObject Child(GameObject parent, string name)
    {
        // The names and nesting given here are the paths the controllers look up and the tests
        // click.
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        return go;
    }

    private static UILabel LabelChild(GameObject parent, string name)
    {
        return Child(parent, name).AddComponent<UILabel>();
    }

    private static string Label(string path)
    {
        // The path is relative to the Settlement root.
        return Host.Find("Settlement/" + path).GetComponent<UILabel>().text;
    }

    private static string Text(string path)
    {
        // The path is relative to the WeaponList root and reads a Unity UI Text rather than an
        // NGUI label.
        return Host.Find("WeaponList/" + path).GetComponent<UnityEngine.UI.Text>().text;
    }

    private static void Values(GameObject panel)
    {
        // Both result panels get the same four score and gold labels.
        foreach (string name in new[] { "ScoreValue", "ScoreValueAdd", "GoldValue", "GoldValueAdd" })
            LabelChild(panel, name);
    }

    /// <summary>
    /// The player's bonuses, the level in play and what the battle left: score, coins, health left
    /// (out of 100).
    /// </summary>
    private CountdownController Battle(uint levelID, int score, int coins, float scoreAdd, float coinAdd, float hp)
    {
        // The level and bonuses go to LocalMode's player info; the score and coins go to GameData.
        LocalMode.Instance.playerInfo.LevelID = levelID;
        LocalMode.Instance.playerInfo.ScoreAdd = scoreAdd;
        LocalMode.Instance.playerInfo.CoinAdd = coinAdd;
        GameData.GetInstance().Score = score;
        GameData.GetInstance().CoinNumber = coins;
        // Health is the countdown's ratio to maxTime, so hp 80 of 100 reads as 0.8.
        GameObject player = new GameObject("Player");
        player.AddComponent<SphereCollider>();
        CountdownController countdown = Child(player, "Countdown").AddComponent<CountdownController>();
        countdown.countdown = hp;
        countdown.maxTime = 100;
        player.AddComponent<MainCharacter>();
        // The countdown is returned so a later battle can change the health without building a
        // second Player.
        return countdown;
    }

    /// <summary>
    /// The battle's result screen: the level and endless panels and the luck draw, each hidden.
    /// </summary>
    private static SettlementController BuildSettlement()
    {
        GameObject root = new GameObject("Settlement");

        GameObject win = Child(root, "WinLevel");
        GameObject stars = Child(win, "StarContainer");
        for (int i = 1; i <= 3; i++)
        {
            GameObject star = Child(stars, "Star" + i);
            star.AddComponent<UISprite>();
            Child(star, "Effect").AddComponent<ParticleSystem>();
        }
        GameObject desc = Child(win, "GridDesc");
        for (int i = 1; i <= 3; i++)
            LabelChild(desc, "Desc" + i);
        Child(win, "Bg").AddComponent<UISprite>();
        Values(win);
        Child(win, "OkLevelButton").AddComponent<BoxCollider>();
        Child(Child(win, "LeftPK"), "Package");
        Child(Child(win, "RightPK"), "Package");
        GameObject winEffect = Child(win, "Effect");
        // The Effect starts inactive; the win test checks that it is active after frames.
        winEffect.SetActive(false);
        win.AddComponent<WinLevelController>().effect = winEffect;
        // Both panels start hidden; the SettlementController shows the one that fits the result.
        win.SetActive(false);

        GameObject endless = Child(root, "EndlessWin");
        Values(endless);
        Child(endless, "Ok").AddComponent<BoxCollider>();
        GameObject endlessEffect = Child(endless, "Effect");
        endlessEffect.SetActive(false);
        endless.AddComponent<EndlessWinController>().effect = endlessEffect;
        endless.SetActive(false);

        GameObject draw = Child(root, "LuckDraw");
        GameObject grid = Child(draw, "Grid");
        grid.AddComponent<UIGrid>();
        // Only one Card is built here; after dealing, the grid holds eight children.
        GameObject card = Child(grid, "Card");
        card.AddComponent<BoxCollider>();
        GameObject front = Child(card, "Front");
        LabelChild(front, "Name");
        LabelChild(front, "Count");
        Child(front, "Icon").AddComponent<UISprite>();
        Child(Child(card, "Effect"), "Fx").AddComponent<ParticleSystem>();
        Child(card, "BuySuccess").SetActive(false);
        card.AddComponent<LuckDrawItem>();
        // Close and Close1 start hidden; close1 turning active is what the tests check.
        Child(draw, "Close").SetActive(false);
        Child(draw, "Close1").SetActive(false);
        Child(draw, "Mask");
        LabelChild(draw, "Price");
        LabelChild(draw, "ConsumeType");
        GameObject button = Child(draw, "Button");
        button.AddComponent<BoxCollider>();
        button.AddComponent<UISprite>();
        Child(button, "Label").AddComponent<UISprite>();
        GameObject moneyBuy = Child(draw, "MoneyBuyNGUI");
        LabelChild(moneyBuy, "Price");
        LabelChild(moneyBuy, "Content");
        Child(moneyBuy, "Buy");
        Child(moneyBuy, "Close");
        moneyBuy.AddComponent<MoneyBuyDialogToNGUI>();
        GameObject pkBuy = Child(draw, "PackageNGUI");
        LabelChild(pkBuy, "Name");
        LabelChild(pkBuy, "Price");
        Child(pkBuy, "Buy");
        pkBuy.AddComponent<PackageItemBuyToNGUI>();
        draw.AddComponent<LuckDrawController>();
        // The draw starts hidden; DealCards or a panel's OK activates it.
        draw.SetActive(false);

        // The SettlementController is added after every panel exists under the root.
        return root.AddComponent<SettlementController>();
    }

    /// <summary>
    /// The next battle's result screen (a battle shows its first result only).
    /// </summary>
    private static void NextBattle(SettlementController settlement)
    {
        // DestroyImmediate removes the old screen at once, not at the end of a frame, so it is
        // gone before the next result is dispatched.
        UnityEngine.Object.DestroyImmediate(settlement.gameObject);
        BuildSettlement();
    }

    /// <summary>
    /// Opens the luck draw and runs frames until its eight cards are dealt, shown and turned down.
    /// </summary>
    private static LuckDrawController DealCards(SettlementController settlement)
    {
        settlement.luckDraw.gameObject.SetActive(true);
        // The 300 frames cover dealing, showing and turning down the eight cards.
        Host.RunFrames(300);
        return settlement.luckDraw;
    }

    /// <summary>
    /// The town screen the weapon screen opens over, as MainTownController.FindUI looks it up (the
    /// shown actor is the saved CurrentActor); runs its first frame.
    /// </summary>
    private void BuildTown(int actorID)
    {
        // CurrentActor is saved before the town is built, because its first frame shows that
        // actor.
        save.Save(actorID, "CurrentActor");
        GameObject town = new GameObject("MainUI");
        GameObject background = Child(town, "Background");
        Child(background, "Image");
        Child(background, "Effect");
        foreach (string name in new[] { "Shop", "Package", "FirstRecharge", "Task", "Activity", "Actor", "Weapon", "Ranking",
            "Setting", "LevelIn", "ArrowLeft", "ArrowRight", "Register", "Package_HHTG", "Package_WLZZ" })
            Child(town, name).AddComponent<UnityEngine.UI.Image>();
        foreach (string name in new[] { "Endless", "FlyMode" })
        {
            GameObject button = Child(town, name);
            button.AddComponent<UnityEngine.UI.Image>();
            Child(button, "Icon").AddComponent<UnityEngine.UI.Image>();
        }
        foreach (string name in new[] { "BuyRoleMax", "BuyWeaponMax" })
        {
            GameObject button = Child(town, name);
            button.AddComponent<UnityEngine.UI.Image>();
            Child(button, "Text").AddComponent<UnityEngine.UI.Text>();
        }
        Child(Child(town, "WaitingCircle"), "Circle");
        Child(Child(town, "LockPanel"), "Lock").AddComponent<UnityEngine.UI.Image>();
        GameObject actors = Child(town, "Actor3D");
        // Actor3D holds one child for each role from 1001 to 1005, named by ID.
        for (int id = 1001; id <= 1005; id++)
            Child(actors, id.ToString());
        actors.AddComponent<SwitchActor3D>();
        town.AddComponent<MainTownController>();
        // The town's first frame runs here, before the weapon screen exists.
        Host.Frame();
    }

    /// <summary>
    /// The weapon screen ("WeaponList"): back button, the five weapons, the shown weapon's
    /// properties, the next level's and the equip / upgrade buttons.
    /// </summary>
    private static void BuildWeaponScreen()
    {
        GameObject screen = new GameObject("WeaponList");
        Child(screen, "Image_Back");
        GameObject main = Child(screen, "WeaponMain");
        GameObject property = Child(main, "MainProperty");
        foreach (string name in new[] { "Text_Level", "Text_AttackForce", "Text_Defense" })
            Child(property, name).AddComponent<UnityEngine.UI.Text>();
        GameObject next = Child(main, "NextProperty");
        foreach (string name in new[] { "Text_AttackForce", "Text_Defense", "Text_GoldAdd", "Text_GoalAdd" })
            Child(next, name).AddComponent<UnityEngine.UI.Text>();
        next.AddComponent<NextWeaponProperty>();
        // Weapon_1 to Weapon_5 are the names the tests click.
        for (int i = 1; i <= 5; i++)
            Child(main, "Weapon_" + i);
        // The max-level badge starts hidden.
        Child(main, "Image_HasMax").SetActive(false);
        GameObject levelUp = Child(Child(main, "Buttons"), "LevelUp");
        Child(levelUp, "Image_Equip");
        Child(levelUp, "Image_HasEquip");
        GameObject upOne = Child(levelUp, "UpOne");
        Child(upOne, "Image_UpOneLvl");
        Child(upOne, "Text_UpOneLvl").AddComponent<UnityEngine.UI.Text>();
        GameObject upMax = Child(levelUp, "UpMax");
        Child(upMax, "Image_UpMax");
        Child(upMax, "Text_UpMax").AddComponent<UnityEngine.UI.Text>();
        Child(levelUp, "weapon_UP").AddComponent<ParticleSystem>();
        // The controllers are added after the whole tree is built; callers then run a frame before
        // clicking.
        screen.AddComponent<WeaponController>();
        main.AddComponent<WeaponMainInfor>();
        levelUp.AddComponent<WeaponLevelUp>();
    }

    #endregion
}
