/*
 * Makes a lock button pulse and bob without end, and opens the recharge package for the currently
 * selected actor when it is clicked.
 */
using UnityEngine;
using UnityEngine.UI;
using gamedef;
using DG.Tweening;

public class LockBuyActor : MonoBehaviour
{
    private GameObject lockBtn;

    void Start()
    {
        lockBtn = UITools.RecursiveSearch(transform, "Lock").gameObject;
        SetLock();
    }

    private void SetLock()
    {
        Vector3 temp = lockBtn.transform.localScale;
        // Scale grows by 4% and Y rises by 4.5 units, then both swing back, every 1.2 s with no
        // loop limit.
        lockBtn.transform.DOScale(temp * 1.04f, 1.2f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
        lockBtn.transform.DOLocalMoveY(lockBtn.transform.localPosition.y + 4.5f, 1.2f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);

        // The package ID is 80000 plus currentID minus 1000, so actor 1004 gives 80004.
        UIEventListenerForUGUI.Get(lockBtn).onClick = go => 
        BaseSingleton<UIManager>.Instance.OpenUI("RechargePackage", 80000 + (BaseSingleton<MainTownController>.Instance.switchActor.currentID-1000));
    }
}
