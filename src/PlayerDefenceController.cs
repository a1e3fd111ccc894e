/*
 * Moves the main character left or right in defence levels. Move and CancelMove set the direction;
 * they are subscribed to GlobalEvent in OnEnable and removed in OnDisable. FixedUpdate acts on
 * currentState, which TownController sets: 0 forces the idle state every step, 1 and 2 run
 * PlayerMove, and 3 does nothing. PlayerMove translates the character at speed units per second,
 * only while the countdown is above zero and the character is inside the screen edges.
 */
using UnityEngine;

public class PlayerDefenceController : MonoBehaviour {

    public LocalMode.ActorType currentActorID;
    public int currentWeaponID;

    public KnightAnimationController anim;
    public float speed = 10;

    private int move = 0; //0-idle left(-1)-move right(1)-move

    private CharacterController character;

    public GameObject fx;

    int left;
    int right;

    bool ismove = false;

    /// <summary>
    /// Values other than 0 to 3 make FixedUpdate do nothing.
    /// </summary>
    public int currentState = 0;

    void Start() {
        
    }

    void OnEnable() {
        currentActorID = LocalMode.Instance.playerInfo.Actor;
        currentWeaponID = LocalMode.Instance.playerInfo.WeaponID;
        anim = MainCharacter.GetInstance().knight.animationController;
        character = transform.GetComponent<CharacterController>();

        // Clears the revive dash distance every time this component is enabled.
        MainCharacter.GetInstance().dashData.reviveDashDistance = 0;

        GlobalEvent.MoveToDirection += Move;
        GlobalEvent.MoveToIdle += CancelMove;
    }

    void OnDisable() {
        GlobalEvent.MoveToDirection -= Move;
        GlobalEvent.MoveToIdle -= CancelMove;
    }

    /// <summary>
    /// Forces DefenceMoveState at once. A direction other than Left or Right keeps the previous
    /// move value but still sets ismove.
    /// </summary>
    public void Move( MainTownController.Direction dir ) {
        MainCharacter.GetInstance().HSM.ForceChangeState("DefenceMoveState");
        switch(dir) {
            case MainTownController.Direction.Left:
                move = -1;
                break;
            case MainTownController.Direction.Right:
                move = 1;
                break;
        }
        ismove = true;
    }

    public void CancelMove(bool isMove) {
        move = 0;
        ismove = false;
    }

    void FixedUpdate() {

        switch(currentState) {
            case 0:
                OnNewGuideEnter();
                break;
            case 1:
                OnNewGuideStay();
                break;
            case 2:
                OnNewGuideOver();
                break;
            case 3:
                break;

        }
    }

    void OnNewGuideEnter() {
        PlayerIdle();
    }

    void OnNewGuideStay() {
        PlayerMove();
    }

    void OnNewGuideOver() {
        PlayerMove();
    }

    void PlayerIdle() {
        MainCharacter.GetInstance().HSM.ForceChangeState("DefenceIdleState");
    }

    void PlayerMove() {
        // The character's position in screen pixels. Movement stops at the left edge (x <= 0) or
        // the right edge (x >= Screen.width).
        Vector3 wtos = Camera.main.WorldToScreenPoint(transform.position);
        switch (move) {
            case 0:
                // Once the countdown has run out, nothing changes, not even the idle state.
                if (MainCharacter.GetInstance().CountdownController.Countdown <= 0) {
                    return;
                }
                // With no input, states 1 and 2 force the idle state again on every fixed step.
                PlayerIdle();
                break;
            case -1:
                if (MainCharacter.GetInstance().CountdownController.Countdown <= 0) {
                    return;
                }
                // The rotation is applied before the edge check, so the character still turns to
                // face left while standing at the edge.
                transform.localRotation = Quaternion.Lerp(transform.rotation, new Quaternion(0, 160, 0, 0), 0.5f);
                if (wtos.x <= 0) {
                    return;
                }
                // Moves the MainCharacter transform in world space. Inside FixedUpdate,
                // Time.deltaTime gives the fixed step.
                MainCharacter.GetInstance().transform.Translate(Vector3.left * Time.deltaTime * speed, Space.World);
                break;
            case 1:
                if (MainCharacter.GetInstance().CountdownController.Countdown <= 0) {
                    return;
                }
                transform.rotation = Quaternion.identity;
                if (wtos.x >= Screen.width) {
                    return;
                }
                MainCharacter.GetInstance().transform.Translate(Vector3.right * Time.deltaTime * speed, Space.World);
                break;
        }
    }
}
