/*
 * Drives one card in the draw grid: it caches its face, label and effect children, hides the face
 * on start and flips with a scale tween. Clicking a card asks LuckDrawController for the winning
 * prize and moves that prize's card into the clicked slot. It then records currentDef and
 * itemIndex and raises the controller's click event.
 */
using UnityEngine;
using DG.Tweening;
using gamedef;

public class LuckDrawItem:MonoBehaviour
{
	private UILabel itemName;
	private UILabel count;
	private UISprite icon;
	private Transform front;
	public Transform buySuccess;
	private Transform effect;

	void Awake()
	{
		front = transform.FindChild ("Front");
		itemName = front.FindChild ("Name").GetComponent<UILabel> ();
		count = front.FindChild ("Count").GetComponent<UILabel> ();
		icon = front.FindChild ("Icon").GetComponent<UISprite> ();
		effect = transform.FindChild("Effect");
		buySuccess = transform.FindChild ("BuySuccess");
	}
	void Start()
	{
		// The face stays hidden until an OpenCard tween completes.
		front.gameObject.SetActive (false);
		effect.gameObject.SetActive (false);
		UIEventListener.Get (gameObject).onClick = OnClickCard;
	}

	/// <summary>
	/// 初始化
	/// </summary>
	public void Show(LuckDrawDefine def)
	{
		// Labels are filled inside the tween callback, which runs before the face is shown, so the
		// front never appears with stale text. Lookup order matches
		// LuckDrawController.SaveDataAllItems, and if no config matches only the count changes.
		OpenCard (() => {
			gamedef.ItemDefine item = ItemConfigHelper.Instance.Get (def.LinkID);
			count.text = "X" + def.Count;
			if(item != null)
			{
				icon.spriteName = item.IconName;
				itemName.text = item.Name;
			}
			else
			{
				gamedef.EquipLevelDefine _equip = EquipLevelConfigHelper.Instance.Get (def.LinkID.ToString ());
				if(_equip != null)
				{
					icon.spriteName = _equip.IconName;
					itemName.text = _equip.Name;
				}
				else
				{
					gamedef.ActorDefine actor = ActorConfigHelper.Instance.Get (def.LinkID);
					if(actor != null)
					{
						icon.spriteName = actor.HeadIcon;
						itemName.text = actor.Name;
					}
				}
			}
		});
	}
	/// <summary>
	/// 开卡
	/// </summary>
	public void OpenCard(System.Action call = null)
	{

		// Grows to 1.5 over 0.3 s, then bounces back to 1 while the callback runs and the effect
		// particle and face switch on.
		transform.DOScale (1.5f, 0.3f).SetEase (Ease.Linear).OnComplete (() => {
			transform.DOScale (1f, 0.3f).SetEase (Ease.OutBounce);
			if(call != null)
				call();
			effect.gameObject.SetActive (true);
			effect.transform.GetChild (0).GetComponent<ParticleSystem> ().Play();

			front.gameObject.SetActive (true);
		});
	}
	public void CloseCard()
	{
		// Same pulse over 0.2 s, hiding face and effect at its peak.
		transform.DOScale (1.5f, 0.2f).SetEase (Ease.Linear).OnComplete (() => {
			transform.DOScale (1f, 0.2f).SetEase (Ease.OutBounce);
			front.gameObject.SetActive (false);
			effect.gameObject.SetActive (false);
		});
	}

	private void OnClickCard(GameObject go)
	{
		// Swaps sibling indices so the winning prize lands where the player tapped. For example, a
		// clicked card at 2 and the winner at 5 leave the winner at 2 and the clicked card at 5,
		// and itemIndex becomes 2.
		LuckDrawDefine def = BaseSingleton<LuckDrawController>.Instance.GetItem ();
		Transform item = null;
		foreach(Transform child in BaseSingleton<LuckDrawController>.Instance.grid)
		{
			if(child.name == def.ID.ToString())
			{
				int indexInParent = child.GetSiblingIndex ();
				child.SetSiblingIndex (go.transform.GetSiblingIndex ());
				go.transform.SetSiblingIndex (indexInParent);
				item = child;
				break;
			}
		}
		BaseSingleton<LuckDrawController>.Instance.grid.GetComponent<UIGrid> ().Reposition ();
		LuckDrawItem luckItem = item.GetComponent<LuckDrawItem> ();
		
		// currentDef and itemIndex must be set before DispatchOnClickCard, since _OnClickCard and
		// OpenAllCard read them.
		BaseSingleton<LuckDrawController>.Instance.currentDef = def;
		luckItem.OpenCard ();
		luckItem.buySuccess.gameObject.SetActive (true);
		BaseSingleton<LuckDrawController>.Instance.CloseCardClick ();
		
		BaseSingleton<LuckDrawController>.Instance.itemIndex = item.GetSiblingIndex ();
		BaseSingleton<LuckDrawController>.Instance.DispatchOnClickCard ();

		// At guide step 29, the step is saved under NewGuide when its config marks it IsSave.
		if(LocalMode.Instance.NewGuideID == 29)
		{
			NewGuideDefine ndef = NewGuideConfigHelper.Instance.Get (LocalMode.Instance.NewGuideID);
			if(ndef != null && ndef.IsSave)
				BaseSingleton<SaveDataManager>.Instance.Save<int> ((int)LocalMode.Instance.NewGuideID, "NewGuide");
		}


	}
}
