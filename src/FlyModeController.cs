/*
 * Plays the intro of a fly-mode defence level and then starts it. Start hides the normal prop grid
 * and skill button, moves the portrait off screen, shows the defence grid and makes the whole
 * panel transparent. When this object reaches the horizontal middle of the screen, Update calls
 * WaitToIdle once. WaitToIdle freezes the player and starts MoveCharacter, which lifts the
 * character 10 units and restores the UI. One second later MoveCharacter sets
 * DenfenceConfig.isStart so spawning begins.
 */
using System.Collections;
using UnityEngine;

public class FlyModeController : MonoBehaviour
{
    /// <summary>
    /// UI元素
    /// </summary>
    private GameObject gui;

    /// <summary>
    /// 小镇Transform
    /// </summary>
    public Transform town;
    /// <summary>
    /// 第一人称视角移动过去的位置
    /// </summary>
    private Vector3 target;
    private bool moveCha;
    /// <summary>
    /// 游戏技能 
    /// </summary>
    private GameObject skill;
    /// <summary>
    /// 主角头像
    /// </summary>
    private Transform head;

    private Vector3 headOrgin;

    public bool start = false;

    private DenfenceConfig config;

    private BackgroundScroll bg;

    /// <summary>
    /// Cleared by WaitToIdle so the intro starts only once.
    /// </summary>
    private bool triggerIndex = true;

    private void Awake()
    {
        MainCharacter.GetInstance().gravitySpeed = 0;
    }

    void Start()
    {
        gui = GameObject.Find("GameGUI01");

        GameObject button = UITools.RecursiveSearch(gui.transform, "PropGrid").gameObject;
        skill = UITools.RecursiveSearch(gui.transform, "KeySSkill").gameObject;
        skill.SetActive(false);

        head = CharacterInfoEffect.GetInstance().transform.parent;
        headOrgin = head.localPosition;
        // The portrait's local position is saved before it is moved 500 units up, so MoveCharacter
        // can put it back.
        head.localPosition = new Vector3(0, 500f, 0);
        button.SetActive(false);

        GameObject gui_1 = UITools.RecursiveSearch(gui.transform, "PropGridDefence").gameObject;
        gui_1.SetActive(true);
        // Alpha 0 hides the whole panel until MoveCharacter sets it back to 1.
        gui.GetComponent<UIPanel>().alpha = 0.0f;

        config = DenfenceConfig.instance;
        GameUIController.Instance.config = DenfenceConfig.instance;
        // The UI is always initialised for wave mode, whatever levelDefence is set on
        // DenfenceConfig.
        GameUIController.Instance.Init(DenfenceConfig.DefenceLevelType.WaveType, DenfenceConfig.StoryType.None);

        bg = FindObjectOfType(typeof(BackgroundScroll)) as BackgroundScroll;
    }

    /// <summary>
    /// 第三人称鸟瞰图下：设置MainCharacter位置
    /// </summary>
    private void WaitToIdle()
    {
        MainCharacter.GetInstance().enableMove = false;
        MainCharacter.GetInstance().HSM.ChangeState("FallingState", false);
        MainCharacter.GetInstance().knight.animationController.SetBool("Idle", true);
        triggerIndex = false;
        town.position = new Vector3(town.position.x, 10, town.position.z);
        Vector3 temp = Camera.main.WorldToScreenPoint(town.position);
        temp.x = 0;

        // The target is 10 units above wherever the character stands at this moment.
        target = MainCharacter.GetInstance().transform.position + new Vector3(0, 10, 0);

        StartCoroutine(MoveCharacter());
    }

    bool IsInScreenMid()
    {
        // True while this object's screen x is within 10 pixels of the centre. On a
        // 1920-pixel-wide screen that means x from 950 to 970.
        if (Mathf.Abs(Camera.main.WorldToScreenPoint(transform.position).x - Screen.width / 2) <= 10)
        {
            return true;
        }
        return false;
    }

    private void Update()
    {
        if (IsInScreenMid() && triggerIndex)
        {
            WaitToIdle();
        }
    }

    /// <summary>
    /// 第三人称鸟瞰图下：移动MainCharacter
    /// </summary>
    /// <returns></returns>
    IEnumerator MoveCharacter()
    {
        // Moves at 5 units per second, so 10 units take about two seconds. MoveTowards lands
        // exactly on the target, which lets the equality test end the loop.
        while (MainCharacter.GetInstance().transform.position != target)
        {
            float speed = 5f * Time.deltaTime;
            MainCharacter.GetInstance().transform.position = Vector3.MoveTowards(MainCharacter.GetInstance().transform.position, target, speed);
            yield return null;
        }
        // ToNextLevel turns this CameraController back on when the level ends.
        Camera.main.transform.GetComponent<CameraController>().enabled = false;
        gui.GetComponent<UIPanel>().alpha = 1.0f;
        skill.SetActive(true);
        head.localPosition = headOrgin;
        CharacterInfoEffect.GetInstance().sprites[13].enabled = false;
        CharacterInfoEffect.GetInstance().sprites[13].enabled = true;

        yield return new WaitForSeconds(1f);
        // Setting isStart hands control to EnemyBrithController, which starts spawning on its next
        // FixedUpdate.
        config.isStart = true;
        start = true;

        if (LocalMode.Instance.NewGuideID == 32U)
        {
            GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
        }
    }
}
