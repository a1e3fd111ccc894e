/*
 * Turns button messages into GlobalEvent dispatches: MoveLeft and MoveRight send a direction, and
 * KeepIdle sends the idle event that PlayerDefenceController handles.
 */
using UnityEngine;

public class TargetButtonMove : MonoBehaviour {
    void MoveLeft() {
        GlobalEvent.DispatchMoveToDirection(MainTownController.Direction.Left);
    }

    void MoveRight() {
        GlobalEvent.DispatchMoveToDirection(MainTownController.Direction.Right);
    }

    void KeepIdle() {
        GlobalEvent.DispatchMoveToIdle(true);
    }
}
