/*
 * Runs a card-draw screen. On start it rolls up to eight prizes from the LuckDraw config, deals
 * them face up into a grid one by one, then turns them face down and makes them clickable. A card
 * click, handled in LuckDrawItem, puts the highest-GetRate prize in the clicked slot, grants it
 * and flips the rest. The reward button then grants the remaining prizes: free during guide
 * stages, otherwise after a shop purchase. The card sets the shared currentDef and itemIndex
 * before raising OnClickCard, and the Dialog UI events toggle a mask over the screen.
 */
using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using gamedef;

public class LuckDrawController:BaseSingleton<LuckDrawController>
{
	public Transform grid;
	private Transform close;
	public GameObject button;
	private UILabel price;
	private UILabel consumeType;
	private Transform moneyBuy;
	private Transform pkBuy;
	public Transform close1;

	/// <summary>
	/// Prizes drawn by GetIDByRate. Card i in the grid was built from data[i], but GetItem re-sorts
	/// this list in place by GetRate.
	/// </summary>
	private List<gamedef.LuckDrawDefine> data;
	public gamedef.LuckDrawDefine currentDef;
	private Transform mask;

	//当前点击的索引
	public int itemIndex;

	/// <summary>
	/// Orders by Rate ascending after truncating to hundredths, so 0.501 and 0.509 (both 50)
	/// compare equal. GetIDByRate relies on the lowest Rate coming first.
	/// </summary>
	private class CompareRate:IComparer<gamedef.LuckDrawDefine>{

		public int Compare(LuckDrawDefine x, LuckDrawDefine y)
		{
			return (int)(x.Rate*100f) - (int)(y.Rate*100f);
		}
	}
	/// <summary>
	/// Same ordering on GetRate. GetItem takes the last element, which has the highest GetRate.
	/// </summary>
	private class CompareGetRate:IComparer<gamedef.LuckDrawDefine>{

		public int Compare(LuckDrawDefine x, LuckDrawDefine y)
		{
			return (int)(x.GetRate*100f) - (int)(y.GetRate*100f);
		}
	}

	/// <summary>
	/// Raised by DispatchOnClickCard after a card sets currentDef and itemIndex. It is subscribed
	/// to _OnClickCard only while the object is enabled.
	/// </summary>
	private event Action OnClickCard;
	public void DispatchOnClickCard()
	{
		if(OnClickCard!=null)
		{
			OnClickCard();
		}
	}



	/// <summary>
	/// Caches child references. Price and ConsumeType must exist because their components are
	/// fetched at once, and the rest are dereferenced later.
	/// </summary>
	void Awake()
	{
		base.Awake ();
		grid = transform.FindChild ("Grid");
		close = transform.FindChild ("Close");
		close1 = transform.FindChild ("Close1");
		mask = transform.FindChild ("Mask");
		price = transform.FindChild ("Price").GetComponent<UILabel> ();
		consumeType = transform.FindChild ("ConsumeType").GetComponent<UILabel> ();
		button = transform.FindChild ("Button").gameObject;
		moneyBuy = transform.FindChild ("MoneyBuyNGUI");
		pkBuy = transform.FindChild ("PackageNGUI");
	}
	/// <summary>
	/// Fills the price from shop entry 91011, the same entry OnClickButton charges. The reward
	/// button stays disabled until OpenAllCard enables it after a card is picked.
	/// </summary>
	void Start()
	{
		gamedef.ShopDefine shop = ShopConfigHelper.Instance.Get (91011);
		float price = ShopController.GetItemPrice (shop);
		this.price.text = price.ToString ();
		// Diamond and Gold get their own currency words, and any other consume type falls back to
		// the third label.
		consumeType.text = (ConsumeType)shop.ConsumeType == ConsumeType.Diamond?"元宝":(ConsumeType)shop.ConsumeType == ConsumeType.Gold?"金币":"元";
		SetButtonStatus (button, false);
		StartCoroutine (InitLuckDrawItem());
		UIEventListener.Get (button).onClick = OnClickButton;
		UIEventListener.Get (close.gameObject).onClick = OnClickClose;
		UIEventListener.Get (close1.gameObject).onClick = OnClickClose;
		button.name = "Reward";
		InitBoxPropInfor ();
	}
	void OnEnable()
	{
		GlobalEvent.OpenUI += OpenUI;
		GlobalEvent.CloseUI += CloseUI;
		OnClickCard += _OnClickCard;
	}

	void OnDisable()
	{
		GlobalEvent.OpenUI -= OpenUI;
		GlobalEvent.CloseUI -= CloseUI;
		OnClickCard -= _OnClickCard;
	}


	/// <summary>
	/// Shows the mask while a Dialog is open. CloseUI also re-enables the button collider that
	/// OnClickButton disabled, so the button can be pressed again after the dialog closes.
	/// </summary>
	private void OpenUI(string uiName)
	{
		if(uiName == "Dialog")
		{
			mask.gameObject.SetActive (true);
		}
	}
	private void CloseUI(string uiName)
	{
		if(uiName == "Dialog")
		{
			mask.gameObject.SetActive (false);
			button.GetComponent<BoxCollider>().enabled = true;
		}
	}


	/// <summary>
	/// 初始化抽卡列表
	/// </summary>
	private IEnumerator InitLuckDrawItem()
	{
		List<gamedef.LuckDrawDefine> def = gamedef.ConfigLoader.Config.LuckDraw.Property;
		List<gamedef.LuckDrawDefine> list = GetIDByRate (def);
		data = list;
		// Each card is created, filled face up via Show and the grid repositioned, with 0.1 s
		// between cards, so eight cards take about 0.8 s to deal. Items are named by prize ID so a
		// clicked card can find the winning card by name.
		for(int i = 0; i < list.Count; i++)
		{
			Transform item = UITools.GetChildInstantiate (i, grid);
			UITools.AddChild (item.gameObject, grid, 1f);
			item.name = list [i].ID.ToString ();
			item.GetComponent<LuckDrawItem> ().Show (list[i]);
			grid.GetComponent<UIGrid> ().Reposition ();
			yield return new WaitForSeconds (0.1f);
		}
		// After a 1 s pause all cards flip face down, and only then are their colliders enabled,
		// so no card can be clicked while the prizes are visible.
		yield return new WaitForSeconds (1f);
		for(int i = 0; i < grid.childCount; i++)
		{
			grid.GetChild (i).GetComponent<LuckDrawItem> ().CloseCard ();
		}

		for(int i = 0; i < grid.childCount; i++)
		{
			grid.GetChild (i).GetComponent<BoxCollider> ().enabled = true;
		}
		yield return new WaitForSeconds (0.3f);
		// Inside a level the guide Attack callback fires when no NewGuide preference exists yet,
		// or at guide step 28.
		if(LocalMode.Instance.Level == LevelType.LevelIn)
		{
			if(!PlayerPrefs.HasKey("NewGuide"))
				GlobalEvent.DispatchNewGuideCallback (NewGuideTrigger.NewGuideType.Attack);
			else
			{
                    if (LocalMode.Instance.NewGuideID == 28)
						GlobalEvent.DispatchNewGuideCallback (NewGuideTrigger.NewGuideType.Attack);
			}
		}
	}

	/// <summary>
	/// Picks up to eight prizes, fewer when the rolls fall short. Each entry passes when its Rate is at least a
	/// roll in [0, 1.01), so Rate 1.0 still fails about 1% of the time. Entries linking to 103 are
	/// skipped until guide step 30.
	/// </summary>
	private List<gamedef.LuckDrawDefine> GetIDByRate(List<gamedef.LuckDrawDefine> def)
	{
		List<gamedef.LuckDrawDefine> temp = new List<LuckDrawDefine> ();
		foreach (gamedef.LuckDrawDefine item in def) 
		{
			float rate = UnityEngine.Random.Range (0f, 1.01f);
			if(item.Rate >= rate)
			{
				if(LocalMode.Instance.NewGuideID <= 29 && item.LinkID == 103)
					continue;
				temp.Add (item);
			}
		}
		// With more than eight picks the lowest-Rate entries are dropped. For example, ten picks
		// sorted ascending lose the two smallest Rates, removed one at a time from index 0.
		if(temp.Count >= 8)
		{
			if(temp.Count == 8)
			{
				return temp;
			}
			else
			{
				temp.Sort (new CompareRate());
				while(temp.Count > 8)
				{
					temp.Remove (temp[0]);
				}
				return temp;
			}
		}
		else
		{
			// Too few picks triggers a single second pass with a harder roll in [0, 1.1) that
			// skips entries already chosen; if eight are still not reached the picks so far are returned.
			foreach (gamedef.LuckDrawDefine item in def) 
			{
				float rate = UnityEngine.Random.Range (0f, 1.1f);
				// The Contains check keeps an entry picked in the first pass from being added
				// twice.
				if(item.Rate >= rate && !temp.Contains(item))
				{
					if(LocalMode.Instance.NewGuideID <= 29 && item.LinkID == 103)
						continue;
					temp.Add (item);
				}
				// The count is checked after every entry, so the pass stops as soon as the eighth
				// prize is added and later entries get no roll.
				if(temp.Count == 8)
					return temp;
			}
		}
		return temp;
	}
	/// <summary>
	/// Returns the drawn prize with the highest GetRate, which is the prize every card click
	/// reveals whichever card was clicked. It sorts data in place and needs data to be non-empty.
	/// </summary>
	public gamedef.LuckDrawDefine GetItem()
	{
		data.Sort (new CompareGetRate());
		return data[data.Count - 1];
	}

	/// <summary>
	/// Disables every card collider once one card is picked, so only one pick happens.
	/// </summary>
	public void CloseCardClick()
	{
		for(int i = 0; i < grid.childCount; i++)
		{
			grid.GetChild (i).GetComponent<BoxCollider> ().enabled = false;
		}
	}
	/// <summary>
	/// Besides toggling the collider, tints the button and its first child black while disabled and
	/// white while enabled.
	/// </summary>
	public void SetButtonStatus(GameObject button, bool isEnable)
	{
		button.GetComponent<BoxCollider> ().enabled = isEnable;
		button.GetComponent<UISprite> ().color = isEnable?Color.white:Color.black;
		button.transform.GetChild (0).GetComponent<UISprite> ().color = isEnable?Color.white:Color.black;
	}
	/// <summary>
	/// Reveals the other cards and grants the picked prize. currentDef must already be set by the
	/// clicked card.
	/// </summary>
	private void _OnClickCard()
	{
		StartCoroutine (OpenAllCard ());
		SaveDataAllItems (currentDef);
	}

	/// <summary>
	/// Disables its own collider first so repeated taps cannot start a second grant or purchase.
	/// </summary>
	private void OnClickButton(GameObject go)
	{
		go.GetComponent<BoxCollider>().enabled = false;
		gamedef.ShopDefine shop = ShopConfigHelper.Instance.Get (91011);
		if(!PlayerPrefs.HasKey("NewGuide"))
		{
			// The winning prize was already granted by _OnClickCard, so only the other drawn
			// prizes are saved here. Cards other than the picked slot get the purchased marker.
			LuckDrawDefine def = GetItem ();
			for(int i = 0; i < data.Count; i++)
			{
				if(data[i].ID != def.ID)
					SaveDataAllItems (data[i]);
				if(i != itemIndex)
				{
					LuckDrawItem item = grid.GetChild (i).GetComponent<LuckDrawItem> ();
					item.OpenCard (null);
					item.buySuccess.gameObject.SetActive (true);
				}
			}
			go.SetActive (false);
			close1.gameObject.SetActive (true);
			// Without a NewGuide preference the grant is free and advances the guide step, then
			// clears the saved Actor and CurrentActor keys.
			LocalMode.Instance.NewGuideID += 1;
			BaseSingleton<SaveDataManager>.Instance.DeleteKey ("Actor");
			BaseSingleton<SaveDataManager>.Instance.DeleteKey ("CurrentActor");
		}
		else
		{
			// Guide step 15 also grants everything for free but does not advance the step.
			if(LocalMode.Instance.NewGuideID == 15)
			{
				gamedef.LuckDrawDefine def = GetItem ();
				for(int i = 0; i < data.Count; i++)
				{
					if(data[i].ID != def.ID)
						SaveDataAllItems (data[i]);
					if(i != itemIndex)
					{
						LuckDrawItem item = grid.GetChild (i).GetComponent<LuckDrawItem> ();
						item.OpenCard (null);
						item.buySuccess.gameObject.SetActive (true);
					}
				}
				go.SetActive (false);
				close1.gameObject.SetActive (true);
			}
			else
				ShopController.CheckBuy (shop, ShopController.GetItemPrice (shop), (ConsumeType)shop.ConsumeType, () => {

					// Runs only when CheckBuy reports success. The grant matches the free paths,
					// and buyCall is set to restore the time scale.
					LuckDrawDefine def = GetItem ();
					for(int i = 0; i < data.Count; i++)
					{
						if(data[i].ID != def.ID)
							SaveDataAllItems (data[i]);
						if(i != itemIndex)
						{
							LuckDrawItem item = grid.GetChild (i).GetComponent<LuckDrawItem> ();
							item.OpenCard (null);
							item.buySuccess.gameObject.SetActive (true);
						}
					}
					BaseSingleton<BattleUIPackage>.Instance.buyCall = () => {
						Time.timeScale = 1f;
					};
					go.SetActive (false);
					close1.gameObject.SetActive (true);
				}, false, () => {
					// The other callback passed to CheckBuy grants nothing but still shows Close1
					// and sets the same buyCall, so the screen can be left without buying.
					BaseSingleton<BattleUIPackage>.Instance.buyCall = () => {
						Time.timeScale = 1f;
					};
					close1.gameObject.SetActive (true);
				});
		}
	}
	/// <summary>
	/// 全部翻牌
	/// </summary>
	private IEnumerator OpenAllCard()
	{
		// Opens every card except the picked slot at itemIndex, which the click already opened.
		for(int i =0; i < grid.childCount; i++)
		{
			if(i != itemIndex)
				grid.GetChild (i).GetComponent<LuckDrawItem> ().OpenCard ();
		}
		yield return new WaitForSeconds (1f);
		if(LocalMode.Instance.Level == LevelType.LevelIn)
		{
			if(!PlayerPrefs.HasKey("NewGuide"))
				GlobalEvent.DispatchNewGuideCallback (NewGuideTrigger.NewGuideType.Attack);
		}
		// After a 1 s wait the reward button is enabled and Close shown, so buying only becomes
		// possible once all cards are revealed.
		SetButtonStatus (BaseSingleton<LuckDrawController>.Instance.button, true);
		close.gameObject.SetActive (true);
	}
	/// <summary>
	/// Grants one prize by resolving LinkID against the item, equipment and actor configs in that
	/// order. Items go to the bag with the prize Count, while equipment and actors are saved
	/// without it. A LinkID matching none of them grants nothing.
	/// </summary>
	private void SaveDataAllItems(gamedef.LuckDrawDefine def)
	{
		gamedef.ItemDefine item = ItemConfigHelper.Instance.Get (def.LinkID);
		if(item != null)
		{
			SaveDataManager.BagData data = new SaveDataManager.BagData (0,0);
			data.ID = (int)def.LinkID;
			data.Count = def.Count;
			BaseSingleton<SaveDataManager>.Instance.SaveBagData (data);
		}
		else
		{
			gamedef.EquipLevelDefine _equip = EquipLevelConfigHelper.Instance.Get (def.LinkID.ToString ());
			if(_equip != null)
			{
				BaseSingleton<SaveDataManager>.Instance.SaveEquipData (new SaveDataManager.EquipData ((int)def.LinkID, 0));
			}
			else
			{
				gamedef.ActorDefine actor = ActorConfigHelper.Instance.Get (def.LinkID);
				if(actor != null)
				{
					BaseSingleton<SaveDataManager>.Instance.SavePlayerActor (actor.ID);
				}
			}
		}
	}
	/// <summary>
	/// Before returning to MainUI, sets IsLevel inside a level once the guide preference exists. On
	/// level 10003 it records LevelSan as 1 the first time.
	/// </summary>
	private void OnClickClose(GameObject go)
	{
		if (LocalMode.Instance.Level == LevelType.LevelIn) {
			if (PlayerPrefs.HasKey ("NewGuide"))
				LocalMode.Instance.IsLevel = true;
		}
		if (LocalMode.Instance.playerInfo.LevelID == 10003) {
			if(BaseSingleton<SaveDataManager>.Instance.Get<int>("LevelSan") == 0)
				BaseSingleton<SaveDataManager>.Instance.Save<int>(1, "LevelSan");
		}
		Loader.LoadScene("MainUI");
	}

	/// <summary>
	/// True while LevelSan is still 0, in which case InitBoxPropInfor hides both purchase panels.
	/// </summary>
	bool CheckLevelComplete()
	{
		bool result = false;
		if(BaseSingleton<SaveDataManager>.Instance.Get<int>("LevelSan") == 0)
		{
			result = true;
		}
		return result;
	}
	void InitBoxPropInfor()
	{
		if(CheckLevelComplete())
		{
			moneyBuy.gameObject.SetActive (false);
			pkBuy.gameObject.SetActive (false);
		}
		else
		{
			// Otherwise both panels are shown and filled from shop entries 40001 and 10001.
			moneyBuy.gameObject.SetActive (true);
			pkBuy.gameObject.SetActive (true);
			InitMoneyBuyInfor (moneyBuy, 40001);
			InitPackageBuyInfor (pkBuy, 10001);
		}
	}
	/// <summary>
	/// Binds a currency purchase panel to a shop entry. isOpen is false when the price is 0; it
	/// then mutes the purchase sound and is passed to CheckBuy. On success the shop LinkID and
	/// Count are added to the bag, and on either outcome buyCall is replaced with one that sets
	/// onSDK and restores the time scale.
	/// </summary>
	public static void InitMoneyBuyInfor(Transform trans, uint shopId)
	{
		ShopDefine shop = ShopConfigHelper.Instance.Get(shopId);

		bool isOpen = ShopController.GetItemPrice(shop) == 0 ? false:true;

		trans.GetComponent<MoneyBuyDialogToNGUI>().Show(shop, () =>{
			ShopController.CheckBuy(shop, ShopController.GetItemPrice(shop), (ConsumeType)shop.ConsumeType, () => {
				//购买成功时处理
				if(isOpen)
					BaseSingleton<AudioController>.Instance.PlaySound(AudioController.SoundType.buyComplete_001);
				//物品数据存储
				SaveDataManager.BagData data = new SaveDataManager.BagData(0,0);
				data.ID = (int)shop.LinkID;
				data.Count = shop.Count;
				BaseSingleton<SaveDataManager>.Instance.SaveBagData(data);
				BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
				BaseSingleton<BattleUIPackage>.Instance.buyCall = () => {
					BaseSingleton<BattleUIPackage>.Instance.onSDK = true;
					Time.timeScale = 1f;
				};
			},
			isOpen,() => {
				BaseSingleton<BattleUIPackage>.Instance.buyCall = null;
				BaseSingleton<BattleUIPackage>.Instance.buyCall = () => {
					BaseSingleton<BattleUIPackage>.Instance.onSDK = true;
					Time.timeScale = 1f;
				};
			});
		}, shop.Count + "元宝", null);
	}
	/// <summary>
	/// Only passes the shop entry to the package panel's Show.
	/// </summary>
	public static void InitPackageBuyInfor(Transform trans, uint shopId)
	{
		ShopDefine shop = ShopConfigHelper.Instance.Get(shopId);
		trans.GetComponent<PackageItemBuyToNGUI>().Show(shop);
	}
}
