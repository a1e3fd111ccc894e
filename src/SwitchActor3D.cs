/*
 * Shows one 3D actor model at a time in the main town. The starting actor comes from the save, and
 * the arrows cycle through the child models. Each switch saves the ID, dispatches MainTownCurrent
 * and plays the idle trigger a frame later. SetActorPosition moves the whole rig between preset
 * positions for different screens. The code expects children named 1001 through 1000 plus the
 * child count.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

/// <summary>
/// 主城的3D角色展示（物体 "Actor3D"）：子物体是各角色的模型，名字就是角色ID（1001 ... 1005）。
/// 一次只显示当前角色；主城左右箭头（MainTownController.OnClickArrow）轮换角色。
/// 当前角色存在 "CurrentActor"，没有时用 GameConfig 的 DefaultActor；换角色时发出 GlobalEvent.MainTownCurrent。
/// </summary>
public class SwitchActor3D : MonoBehaviour
{
    [HideInInspector]
    public GameObject currentActor;
    [HideInInspector]
    public int currentID;

    /// <summary>
    /// 各界面里模型的位置：主城、角色界面（"Actor"）、出战准备（"Endless"）
    /// </summary>
    public Vector3 townPosition = new Vector3(3, -31, -292);
    public Vector3 rolePosition = new Vector3(-150, -31, -292);
    public Vector3 readyPosition = new Vector3(-250, -31, -292);

    void Awake()
    {
        // An unsaved "CurrentActor" reads as 0, and there is no child named "0", so the configured
        // DefaultActor is used.
        int id = BaseSingleton<SaveDataManager>.Instance.Get<int>("CurrentActor");
        if (transform.FindChild(id.ToString()) == null)
            id = (int)gamedef.ConfigLoader.Config.GameConfig.Property[0].DefaultActor;
        // The ID is turned into an index, for example 1003 becomes 3.
        SwitchActor(id - 1000);
    }

    void Start()
    {
        BaseSingleton<MainTownController>.Instance.OnClickArrow += OnClickArrow;
        // Awake 发出时主城还没订阅（它在 OnEnable 里订阅），这里再发一次
        GlobalEvent.DispatchMainTownCurrent(currentID);
    }

    void OnDestroy()
    {
        // The town controller may already be gone during teardown, so it is checked before
        // unsubscribing.
        if (BaseSingleton<MainTownController>.Instance != null)
            BaseSingleton<MainTownController>.Instance.OnClickArrow -= OnClickArrow;
    }

    /// <summary>
    /// 左右轮换：从第一个往左是最后一个，从最后一个往右是第一个
    /// </summary>
    private void OnClickArrow(MainTownController.Direction dir)
    {
        int count = transform.childCount;
        int index = currentID - 1000 - 1;
        index = dir == MainTownController.Direction.Left ? index - 1 : index + 1;
        // Example with 5 children: going left from 1001 gives index -1, then (-1+5)%5 = 4, so
        // SwitchActor(5) shows 1005. Going right from 1005 gives 5%5 = 0, which is 1001.
        index = (index + count) % count;
        SwitchActor(index + 1);
    }

    /// <summary>
    /// 换成第 index 个角色（角色ID = 1000 + index）
    /// </summary>
    public void SwitchActor(int index)
    {
        currentID = 1000 + index;
        foreach (Transform child in transform)
        {
            bool isCurrent = child.name == currentID.ToString();
            // Every other child is turned off, so only the matching model stays visible.
            child.gameObject.SetActive(isCurrent);
            if (isCurrent)
                currentActor = child.gameObject;
        }
        currentActor.transform.localRotation = Quaternion.identity;
        BaseSingleton<SaveDataManager>.Instance.Save(currentID, "CurrentActor");
        GlobalEvent.DispatchMainTownCurrent(currentID);
        // Stopping the coroutines cancels an idle trigger still pending from a quick earlier
        // switch.
        StopAllCoroutines();
        StartCoroutine(PlayActorIdle(currentActor));
    }

    /// <summary>
    /// 把模型放到界面 uiName 的位置（其他名字回到主城的位置）；isBack 为 true 时移动过去
    /// </summary>
    public void SetActorPosition(string uiName, bool isBack)
    {
        Vector3 position = townPosition;
        if (uiName == "Actor")
            position = rolePosition;
        else if (uiName == "Endless")
            position = readyPosition;
        if (isBack)
            transform.DOLocalMove(position, 0.3f, false);
        else
            transform.localPosition = position;
        currentActor.transform.localRotation = Quaternion.identity;
    }

    /// <summary>
    /// 模型回到画面后下一帧播放待机动画
    /// </summary>
    public IEnumerator PlayActorIdle(GameObject actor)
    {
        yield return null;
        Animator animator = actor.GetComponent<Animator>();
        // Models without an Animator are skipped.
        if (animator != null)
            animator.SetTrigger("Idle");
    }
}
