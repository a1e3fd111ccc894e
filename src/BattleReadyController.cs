/*
 * Runs the pre-battle screen: it reads the level type and optional level id from the UIContext
 * arguments, fills a grid with every shop entry from id 70001 up to the first missing one, and
 * wires the back, arrow, start, package and box buttons. Start deducts energy through
 * MainTownController, plays the energy animation and then loads the endless, fly or level scene,
 * or offers a recharge package if the current actor isn't owned. MainTownCurrent and BuySuccess
 * events refresh the max-level buttons for the current actor. CheckPackageType runs first in Start
 * and may switch actors and open package dialogs before the rest of the setup.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using DG.Tweening;
using gamedef;

public class BattleReadyController : BaseSingleton<BattleReadyController>
{
    private Transform grid;

    /// <summary>
    /// Sprites set in the inspector; GetIcon picks from them by sprite name.
    /// </summary>
    public Sprite[] itemIcons;

    /// <summary>
    /// Indexed by ConsumeType minus one in GetConsumeIcon, so element 0 belongs to ConsumeType
    /// value 1.
    /// </summary>
    public Sprite[] consumeIcons;

    private GameObject back;
    private GameObject start;
    private GameObject arrowLeft;
    private GameObject arrowRight;

    /// <summary>
    /// Shop entries shown in the grid, in id order; the grid child at index m always shows list[m],
    /// which InitBox relies on when it refreshes the grid.
    /// </summary>
    private List<gamedef.ShopDefine> list = new List<gamedef.ShopDefine>();

    private LevelType type;

    private Transform energyAnim;

    /// <summary>
    /// Stays 0 unless the UIContext arguments carry a second element; only the level branch of the
    /// start button reads it.
    /// </summary>
    private uint levelID;

    private GameObject pk_SLTG;

    private GameObject btn_RoleMax;

    private GameObject btn_WeaponMax;

    private Transform item_WLBX;

    void Awake()
    {
        base.Awake();
        // Every child is found by name anywhere under this transform, so renaming a child in the
        // prefab breaks the lookup.
        grid = UITools.RecursiveSearch(this.transform, "Grid");
        back = UITools.RecursiveSearch(this.transform, "Back").gameObject;
        arrowLeft = UITools.RecursiveSearch(this.transform, "ArrowLeft").gameObject;
        arrowRight = UITools.RecursiveSearch(this.transform, "ArrowRight").gameObject;
        start = UITools.RecursiveSearch(this.transform, "Start").gameObject;
        energyAnim = UITools.RecursiveSearch(this.transform, "EnergyAnim");
        // Places the actor at the "Endless" position while this screen is open; the back button
        // resets it with an empty name.
        BaseSingleton<MainTownController>.Instance.switchActor.SetActorPosition("Endless", false);

        pk_SLTG = UITools.RecursiveSearch(this.transform, "Image_SLTG").gameObject;

        btn_RoleMax = UITools.RecursiveSearch(this.transform, "RoleLvlMax").gameObject;

        btn_WeaponMax = UITools.RecursiveSearch(this.transform, "WeaponLvlMax").gameObject; ;

        item_WLBX = UITools.RecursiveSearch(this.transform, "Item_WLBX");
    }

    /// <summary>
    /// Handlers are added on enable and removed on disable, so a re-enabled panel never holds two
    /// copies of each handler.
    /// </summary>
    void OnEnable()
    {
        GlobalEvent.MainTownCurrent += MainTownCurrent;
        GlobalEvent.BuySuccess += BuySuccess;
    }

    void OnDisable()
    {
        GlobalEvent.MainTownCurrent -= MainTownCurrent;
        GlobalEvent.BuySuccess -= BuySuccess;
    }

    void Start()
    {
        // Must run before the rest of Start, because it may switch the current actor that
        // MainTownCurrent and the start button read below.
        CheckPackageType();
        UIContext uiContext = this.GetComponent<UIContext>();
        if (uiContext == null)
        {
            type = LevelType.Endless;
        }
        else
        {
            // Args must be an object array whose first element is a LevelType and whose optional
            // second element is a uint; another type there throws on the cast.
            type = (LevelType)((object[])uiContext.Args)[0];
            if (((object[])uiContext.Args).Length > 1)
            {
                levelID = (uint)((object[])uiContext.Args)[1];
            }
        }

        BaseSingleton<AudioController>.Instance.PlayMusic(AudioController.SoundType.BattleReady);
        // Reads consecutive shop ids until the first missing one; e.g. with 70001 to 70004 defined
        // and 70005 missing, four entries load, and anything after a gap is never reached.
        int index = 70001;
        while (true)
        {
            gamedef.ShopDefine cfg = ShopConfigHelper.Instance.Get((uint)index);
            if (cfg != null)
            {
                list.Add(cfg);
                index++;
            }
            else
            {
                break;
            }
        }

        for (int m = 0; m < list.Count; m++)
        {
            // One grid child per entry, so the grid child count matches list.Count.
            Transform child = UITools.GetChildInstantiate(m, grid);
            UITools.AddChild(child.gameObject, grid);
            child.GetComponent<ItemProp>().Show(list[m]);
        }
        UITools.SetGridSizeDelta(grid, list.Count, 0, false);

        UIEventListenerForUGUI.Get(back).onClick = (go) =>
        {
            if (BaseSingleton<MainTownController>.Instance != null)
            {
                BaseSingleton<MainTownController>.Instance.switchActor.SetActorPosition(string.Empty, true);
            }
            BaseSingleton<UIManager>.Instance.Close();
        };
        // Runs the event handler once by hand so the max-level buttons match the actor already
        // shown when the screen opens.
        MainTownCurrent(BaseSingleton<MainTownController>.Instance.switchActor.currentID);
        UIEventListenerForUGUI.Get(arrowLeft).onClick = (go) =>
        {
            BaseSingleton<MainTownController>.Instance.DispatchOnClickArrow(MainTownController.Direction.Left);
        };
        UIEventListenerForUGUI.Get(arrowRight).onClick = (go) =>
        {
            BaseSingleton<MainTownController>.Instance.DispatchOnClickArrow(MainTownController.Direction.Right);
        };
        UIEventListenerForUGUI.Get(start).onClick = (go) =>
        {
            // Only an owned actor can start a battle; otherwise the recharge package for that
            // actor opens instead.
            if (BaseSingleton<SaveDataManager>.Instance.HasPlayerActor((uint)BaseSingleton<MainTownController>.Instance.switchActor.currentID))
            {
                if (type == LevelType.Endless)
                {
                    BaseSingleton<MainTownController>.Instance.SetData();
                    BaseSingleton<MainTownController>.Instance.DeductionEnergy(delegate
                    {
                        // Turning off raycasts on the pressed button stops it receiving more
                        // clicks while the animation and scene load run.
                        go.GetComponent<Image>().raycastTarget = false;
                        PlayerEnergy(delegate
                        {
                            LocalMode.Instance.Level = LevelType.Endless;
                            Loader.JoinEndlessGame();
                        });
                    });
                }
                else if (type == LevelType.FlyMode)
                {
                    BaseSingleton<MainTownController>.Instance.SetData();
                    BaseSingleton<MainTownController>.Instance.DeductionEnergy(delegate
                    {
                        go.GetComponent<Image>().raycastTarget = false;
                        PlayerEnergy(delegate
                        {
                            LocalMode.Instance.Level = LevelType.FlyMode;
                            Loader.JoinFlyModeGame();
                        });
                    });
                }
                else
                {
                    BaseSingleton<MainTownController>.Instance.SetData();
                    LocalMode.Instance.playerInfo.LevelID = levelID;
                    gamedef.LevelDefine define = LevelConfigHelper.Instance.Get(LocalMode.Instance.playerInfo.LevelID);
                    // A missing level definition logs and returns before DeductionEnergy, so no
                    // energy is spent on an unknown level.
                    if (define == null)
                    {
                        Logger.Error("没有此关卡的ID" + LocalMode.Instance.playerInfo.LevelID);
                        return;
                    }
                    BaseSingleton<MainTownController>.Instance.DeductionEnergy(delegate
                    {
                        go.GetComponent<Image>().raycastTarget = false;
                        PlayerEnergy(delegate
                        {
                            LocalMode.Instance.Level = LevelType.LevelIn;
                            Loader.LoadScene(define.SceneName);
                        });
                    });
                }
            }
            else
            {
                // Package id is 80000 plus the actor id offset; e.g. current actor 1003 opens
                // package 80003.
                GameObject obj = BaseSingleton<UIManager>.Instance.OpenUI("RechargePackage",(80000 + (BaseSingleton<MainTownController>.Instance.switchActor.currentID - 1000)));
                RechargePackageController rchController = obj.GetComponent<RechargePackageController>();
                if (rchController != null)
                {
                    if (BaseSingleton<SDKManager>.Instance.PackageType == SDKManager.PackageTypeEnum.MoreDialog)
                    {
                        // When the recharge dialog closes, the view switches to the owned actor
                        // with the highest role level.
                        rchController.closeCall = delegate 
                        {
                            Dictionary<int,int> enableDict = new Dictionary<int, int>();
                            // Collects owned actors from 1005 down to 1001 with their role level;
                            // actors without save data are skipped.
                            for (int i = 1005; i >= 1001; --i)
                            {
                                SaveDataManager.ActorData data = BaseSingleton<SaveDataManager>.Instance.GetActorData(i.ToString());
                                if (data != null)
                                {
                                    if (BaseSingleton<SaveDataManager>.Instance.HasPlayerActor((uint)i))
                                    {
                                        gamedef.RoleLevelDefine roleDefine = RoleLevelConfigHelper.Instance.Get(data.roleLvlID.ToString());
                                        enableDict.Add(i, roleDefine.Level);
                                    }
                                }
                            }

                            int level = 0;
                            int id = 1001;
                            // A strict greater-than keeps the earlier pick on equal levels; if no
                            // owned actor has a level above 0, id stays 1001.
                            foreach (var pair in enableDict)
                            {
                                if (pair.Value > level)
                                {
                                    level = pair.Value;
                                    id = pair.Key;
                                }
                            }
                            // SwitchActor takes the offset, not the actor id; e.g. 1003 becomes 3.
                            BaseSingleton<MainTownController>.Instance.switchActor.SwitchActor(id-1000);
                        };
                    }
                }                
            }
        };
        UIEventListenerForUGUI.Get(pk_SLTG).onClick = p => { BaseSingleton<UIManager>.Instance.OpenUI("Package", 10004); };

        InitMaxBtn();

        // Fills the box item from shop entry 80004 and its linked package.
        InitBox(80004);
    }

    /// <summary>
    /// Linear search that returns the first sprite whose name matches; on no match it logs an error
    /// and returns null, so callers must handle null.
    /// </summary>
    public Sprite GetIcon(string iconName)
    {
        foreach(Sprite s in itemIcons)
        {
            if(s.name == iconName)
            {
                return s;
            }
        }
        Logger.Error("NotFind ShopItem Iconsprite!![" + iconName + "]");
        return null;
    }

    public Sprite GetConsumeIcon(ConsumeType type)
    {
        // No range check: a ConsumeType whose value minus one falls outside the array throws.
        return consumeIcons[(int)type - 1];
    }

    /// <summary>
    /// Shows the energy cost, fades the label in over 0.65 s and then out over 0.30 s while it
    /// rises 30 units over 0.8 s; the callback runs when the rise ends, before the fade-out
    /// finishes.
    /// </summary>
    private void PlayerEnergy(System.Action call)
    {
        // The cost text always comes from EndlessConsume of the first game config property,
        // whatever the level type.
        energyAnim.GetChild(0).GetComponent<Text>().text = "-" + ConfigLoader.Config.GameConfig.Property[0].EndlessConsume.ToString();
        energyAnim.GetComponent<CanvasGroup>().DOFade(1f, 0.65f).SetEase(Ease.Linear).OnComplete(delegate
        {
            energyAnim.GetComponent<CanvasGroup>().DOFade(0f, 0.30f).SetEase(Ease.Linear);
        });

        // The rise starts from the label's current local y, which isn't reset between calls.
        energyAnim.DOLocalMoveY(energyAnim.localPosition.y + 30, 0.8f).SetEase(Ease.Linear).OnComplete(delegate
        {
            call();
        });
    }

    void MainTownCurrent(int id)
    {
        InitMaxBtn();
    }

    void BuySuccess()
    {
        // Re-reads the current actor after a purchase so the max-level buttons show the new owned
        // state.
        MainTownCurrent(BaseSingleton<MainTownController>.Instance.switchActor.currentID);
        InitMaxBtn();
    }

    void InitMaxBtn()
    {
       // Both helpers receive the actor id and the button object and set up that button for the
       // current actor.
       MainTownController.BuyRoleLevelMax(BaseSingleton<MainTownController>.Instance.switchActor.currentID,btn_RoleMax);

       MainTownController.BuyWeaponLevelMax(BaseSingleton<MainTownController>.Instance.switchActor.currentID, btn_WeaponMax); ;
    }

    /// <summary>
    /// Builds the box description and buy button from a shop entry whose LinkID points to a package
    /// definition.
    /// </summary>
    void InitBox(uint shopID)
    {
        gamedef.ShopDefine shop = ShopConfigHelper.Instance.Get(shopID);
        gamedef.PackageDefine packageDefine = PackageConfigHelper.Instance.Get(shop.LinkID);
        var desc = item_WLBX.FindChild("Desc").GetComponent<Text>();
        var name = item_WLBX.FindChild("Name").GetComponent<Text>();
        name.text = "武林宝箱";

        GameObject go = item_WLBX.FindChild("Buy").gameObject;

        List<uint> ids = new List<uint>();
        List<int> nums = new List<int>();

        // RewardID and Count are parallel '/'-separated lists; e.g. "101/102" with "2/3" gives ids
        // [101, 102] and counts [2, 3]. Count needs at least as many entries as RewardID, and
        // every part must parse as a number.
        var rewardIDs = packageDefine.RewardID.Split('/');
        var counts = packageDefine.Count.Split('/');
        for (int i = 0; i < rewardIDs.Length; i++)
        {
            ids.Add(uint.Parse(rewardIDs[i]));
            nums.Add(int.Parse(counts[i]));
        }

        // "-1" means no gift item; "id/count" adds that pair, and a bare "id" adds it with count
        // 1.
        if (packageDefine.GiveItemID != "-1")
        {
            string[] str = packageDefine.GiveItemID.Split('/');
            if (str.Length > 1)
            {
                ids.Add(uint.Parse(str[0]));
                nums.Add(int.Parse(str[1]));
            }
            else
            {
                ids.Add(uint.Parse(str[0]));
                nums.Add(1);
            }
        }

        // Starts null; C# string concatenation treats null as empty, so the first += works.
        string tempName = null;
        for (int i = 0; i < ids.Count; i++)
        {
           // Each id is looked up as an item, then as an equip level, then as an actor; an id
           // matching none adds no name, but the comma below is still added.
           gamedef.ItemDefine itemDefine = ItemConfigHelper.Instance.Get(ids[i]);
           if (itemDefine == null)
           {
               gamedef.EquipLevelDefine equipDefine = EquipLevelConfigHelper.Instance.Get(ids[i].ToString());
               if (equipDefine == null)
               {
                   gamedef.ActorDefine actorDefine = ActorConfigHelper.Instance.Get(ids[i]);
                   if (actorDefine != null)
                   {
                       tempName += actorDefine.Name;
                       tempName += "×";
                       tempName += nums[i];
                   }
               }
               else
               {
                   tempName += equipDefine.Name;
                   tempName += "×";
                   tempName += nums[i];
               }
           }
           else
           {
              tempName += itemDefine.Name;
              tempName += "×";
              tempName += nums[i];
           }
            tempName += ",";
        }
        // The description ends with the price and currency text after the last comma, e.g.
        // "A×2,B×3," followed by the price text.
        tempName += string.Format("购买仅需{0}{1}", ShopController.GetItemPrice(shop), UITools.ConverConsumeTypeToString((ConsumeType)shop.ConsumeType));
        desc.text = tempName;
        UIEventListenerForUGUI.Get(go).onClick = p =>
        {
            // Only after CheckBuy's success callback is the package saved and every grid item
            // redrawn from list, so shown states reflect the purchase.
            ShopController.CheckBuy(shop, ShopController.GetItemPrice(shop), (ConsumeType)shop.ConsumeType, () =>
            {
                GoodsItem.SavePackage(shop);
                for (int m = 0; m < grid.childCount; m++)
                {
                    grid.GetChild(m).GetComponent<ItemProp>().Show(list[m]);
                }
            });            
        };
    }

    void CheckPackageType()
    {
        // This unbraced if governs the whole switch: no dialogs open while NewGuideID is 24 or
        // below, or when it is exactly 36.
        if(LocalMode.Instance.NewGuideID>24&&LocalMode.Instance.NewGuideID!=36)
        switch(BaseSingleton<SDKManager>.Instance.PackageType)
        {
            case SDKManager.PackageTypeEnum.MoreDialog:
                // Switches to the highest-numbered actor the player doesn't own; if all five are
                // owned, the actor stays as it was.
                for (int i = 1005; i >= 1001; --i)
                {
                    if (!BaseSingleton<SaveDataManager>.Instance.HasPlayerActor((uint)i))
                    {
                        BaseSingleton<MainTownController>.Instance.switchActor.SwitchActor(i - 1000);
                        break;
                    }
                }
                BaseSingleton<UIManager>.Instance.OpenUI("Package", 10011);
                // A purchase in the first package opens package 10004 once. The replaced buyCall
                // and the close callback both clear buyCall, so the chain ends after one step.
                BaseSingleton<MainTownController>.Instance.buyCall = delegate 
                {
                    UIPackageManager ui = null;
                    ui = BaseSingleton<UIManager>.Instance.OpenUI("Package",10004).GetComponent<UIPackageManager>();
                    ui.closeCall = delegate 
                    {
                        BaseSingleton<MainTownController>.Instance.buyCall = null; 
                    };

                    BaseSingleton<MainTownController>.Instance.buyCall = delegate
                    {
                        BaseSingleton<MainTownController>.Instance.buyCall = null;
                    };
                };
                break;
            case SDKManager.PackageTypeEnum.LessDialog:
                break;
            case SDKManager.PackageTypeEnum.NormalDialog:
                break;
        }
    }    
}
