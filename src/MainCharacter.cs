/*
 * Drives the main character. Awake registers this object as the instance and caches the
 * CharacterController plus the countdown, boost, customization and knight components from its
 * children. Each frame while enableMove is set, it moves by the boost speed along x and
 * gravitySpeed along y, scaled by frame time. Revive restores the countdown, forces MoveState and
 * pushes the character forward. HierarchicalStateMachine only records the current state name.
 */
using UnityEngine;

/// <summary>
/// 主角。enableMove 为 true 时按 BoostController 的速度向前跑、按 gravitySpeed 竖直移动；
/// 计时（countdown 即血量）、能量、换装和侠客模型都在子物体上，Awake 时找到。
/// </summary>
public class MainCharacter : MonoBehaviour
{
    /// <summary>
    /// 为 false 时主角不自己跑动（防守、遭遇战、飞行模式由各自的控制器接管）。
    /// </summary>
    public bool enableMove = true;

    /// <summary>
    /// 竖直方向速度，和跑动速度一起每帧施加；飞行、防守时置 0。
    /// </summary>
    public float gravitySpeed;

    public DashData dashData = new DashData();

    public Knight knight;

    public CustomizationController customizationController;

    /// <summary>
    /// 倒计时控制器，在主角的子物体上（其父物体带主角的 SphereCollider）。
    /// </summary>
    public CountdownController counterTimeController;

    private BoostController boostController;

    private HierarchicalStateMachine hsm = new HierarchicalStateMachine();

    private CharacterController character;

    private static MainCharacter instance;

    public HierarchicalStateMachine HSM
    {
        get { return hsm; }
    }

    public CountdownController CountdownController
    {
        get { return counterTimeController; }
    }

    public BoostController BoostController
    {
        get { return boostController; }
    }

    public static MainCharacter GetInstance()
    {
        if (!instance)
        {
            instance = FindObjectOfType(typeof(MainCharacter)) as MainCharacter;
        }
        return instance;
    }

    void Awake()
    {
        // Set here rather than left to GetInstance's search, so the MainCharacter that woke most
        // recently is the one returned.
        instance = this;
        character = GetComponent<CharacterController>();
        counterTimeController = GetComponentInChildren<CountdownController>();
        boostController = GetComponentInChildren<BoostController>();
        customizationController = GetComponentInChildren<CustomizationController>();
        knight = GetComponentInChildren<Knight>();
    }

    void Update()
    {
        if (!enableMove)
        {
            return;
        }
        // Without a BoostController the character does not advance along x, but gravitySpeed still
        // applies.
        float speed = boostController != null ? boostController.speed : 0;
        // Example: speed 8 and gravitySpeed -2 with a 0.02 s frame move by (0.16, -0.04, 0).
        Move(new Vector3(speed, gravitySpeed, 0) * Time.deltaTime);
    }

    /// <summary>
    /// Uses CharacterController.Move, which respects collisions, when the component exists;
    /// otherwise it translates in world space and ignores colliders.
    /// </summary>
    void Move(Vector3 motion)
    {
        if (character != null)
        {
            character.Move(motion);
        }
        else
        {
            transform.Translate(motion, Space.World);
        }
    }

    /// <summary>
    /// 复活：倒计时回满并继续计时，回到跑动状态，向前冲刺 reviveDashDistance。
    /// </summary>
    public void Revive()
    {
        counterTimeController.countdown = counterTimeController.maxTime;
        counterTimeController.PauseTimer(false);
        hsm.ForceChangeState("MoveState");
        enableMove = true;
        // The dash is one unscaled move, not spread over frames; e.g. the default 5 moves the
        // character 5 units along x at once.
        Move(new Vector3(dashData.reviveDashDistance, 0, 0));
        GlobalEvent.DispatchReviveEvent();
    }

    [System.Serializable]
    public class DashData
    {
        /// <summary>
        /// 复活时向前冲刺的距离；防守、遭遇战、飞行模式里置 0。
        /// </summary>
        public float reviveDashDistance = 5;
    }

    /// <summary>
    /// 主角的状态机：记录当前状态（MoveState、FallingState、DefenceIdleState、DefenceMoveState、VictoryState）。
    /// </summary>
    public class HierarchicalStateMachine
    {
        private string currentState = "MoveState";

        public string CurrentState
        {
            get { return currentState; }
        }

        /// <summary>
        /// 切到 stateName；已经在该状态时只有 reenter 为 true 才重新进入。
        /// </summary>
        public void ChangeState(string stateName, bool reenter)
        {
            // Example: while in MoveState, ChangeState("MoveState", false) is ignored; with true
            // it assigns the same name again.
            if (stateName == currentState && !reenter)
            {
                return;
            }
            currentState = stateName;
        }

        /// <summary>
        /// 无条件切到 stateName。
        /// </summary>
        public void ForceChangeState(string stateName)
        {
            ChangeState(stateName, true);
        }
    }
}
