/*
 * Fires the player's bullets in fly mode. Start reads the player setup, finds the FX object used
 * as the muzzle and subscribes BeginAttack to GlobalEvent.IsAttack. OnEnable and OnDisable keep
 * that subscription matched while the object is toggled. When an attack event carries true, each
 * bullet entry with the expected name is taken from GameObjectPool at the FX position.
 */
using System.Collections.Generic;
using UnityEngine;

public class PlayerFlyController : MonoBehaviour
{
    public float speed = 20;


    /// <summary>
    /// 当前的
    /// </summary>
    public LocalMode.ActorType currentActorID;
    public int currentWeaponID;

    public KnightAnimationController anim;

    private int move;
    /// <summary>
    /// 角色控制类
    /// </summary>
    private CharacterController character;

    /// <summary>
    /// 子弹类
    /// </summary>
    public GameObject fx;

    /// <summary>
    /// 记录点击的坐标位置
    /// </summary>
    public NewQueue<Vector2> queue;

    private bool isTouch;

    private float speedCon;

    private GameObject attackFX;

    public List<GameObject> bullet;

    private DenfenceConfig config;

    void Start()
    {
        queue = new NewQueue<Vector2>();
        currentActorID = LocalMode.Instance.playerInfo.Actor;
        currentWeaponID = LocalMode.Instance.playerInfo.WeaponID;
        anim = MainCharacter.GetInstance().knight.animationController;
        character = transform.GetComponent<CharacterController>();

        MainCharacter.GetInstance().dashData.reviveDashDistance = 0;
        queue = new NewQueue<Vector2>();

        // attackFX is searched below the CustomizationController child, and its position is where
        // bullets appear.
        attackFX = UITools.RecursiveSearch(this.transform.FindChild("CustomizationController"), "FX").gameObject;

        GlobalEvent.IsAttack += BeginAttack;

        config = DenfenceConfig.instance;

        if (attackFX != null)
        {
            // The FX object is hidden but is still used as the bullet spawn position.
            attackFX.SetActive(false);
        }
    }


    void OnEnable()
    {
        // attackFX is only set once Start has run; Start makes the first subscription.
        if (attackFX != null)
        {
            GlobalEvent.IsAttack += BeginAttack;
        }
    }

    void OnDisable()
    {
        // Unsubscribing on disable stops a disabled player from firing; OnEnable subscribes again.
        GlobalEvent.IsAttack -= BeginAttack;
    }

    void BeginAttack(bool isAttack)
    {
        if (bullet.Count > 0)
        {
            if (isAttack)
            {
                for (int i = 0; i < bullet.Count; i++)
                {
                    string tempName = "1004Bullet";
                    // Only entries with this exact name are fired; other entries in bullet are
                    // skipped.
                    if (bullet[i].name == tempName)
                    {
                        GameObject obj = GameObjectPool.CreateObject(tempName, bullet[i], attackFX.transform.position, bullet[i].transform.rotation);
                        // Pooled objects are reused, so BulletMove is added only when the object
                        // does not have one yet.
                        if (obj.GetComponent<BulletMove>() == null)
                        {
                            obj.AddComponent<BulletMove>();
                        }
                    }
                }
            }
        }
    }





}
