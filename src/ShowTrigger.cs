/*
 * Starts the encounter intro the first time the player enters, freezing the player, disabling the
 * camera controller and showing the BgTransport panel. It then pans the camera to the friend,
 * waits there, releases the player in DefenceMoveState and sets checkDistance so
 * EncounterController can begin the fight.
 */
using UnityEngine;

public class ShowTrigger : MonoBehaviour {
	private float timeDur=0.02f;
	private float currentTime;
	private float caltime;
	private Transform friend;
	private bool ismove;
	private bool trigger;
	private EncounterController controller;

	void Awake()
	{
		friend = transform.parent.FindChild("Friend");
	}

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player" && !trigger) {
            Camera.main.transform.GetComponent<CameraController>().enabled = false;

			controller = transform.parent.GetComponent<EncounterController> ();
			MainCharacter.GetInstance ().enableMove = false;
			MainCharacter.GetInstance().HSM.ForceChangeState("DefenceIdleState");
			ismove = true;

            controller.SetCharacterOperate(true);
		}
	}

	void Update() {
		CameraMoveToTarget ();
	}

	void CameraMoveToTarget() {
		if (ismove&&friend!=null) {
			// Nothing moves until the counter reaches 0.6, about 30 frames at 0.02 a frame. After
			// that the camera steps up to 1 unit per frame toward the friend's x.
			MoveToOrgin (Camera.main.transform, new Vector3(friend.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z), 0.6f);
			if (Camera.main.transform.position==new Vector3(friend.position.x,Camera.main.transform.position.y,Camera.main.transform.position.z)) {
				// Grows 0.02 per frame, so the release comes after about 51 frames at the target.
				caltime += 0.02f;
				if(caltime>1f){
					if (!trigger) {
						ismove = false;
						// trigger blocks both a second entry and a second release.
						trigger = true;
						MainCharacter.GetInstance ().enableMove = true;
						MainCharacter.GetInstance().HSM.ForceChangeState("DefenceMoveState");
						MainCharacter.GetInstance ().BoostController.StartMove (MainCharacter.GetInstance ().BoostController.initialSpeed);
                        Camera.main.transform.GetComponent<CameraController>().enabled = true;
						controller.checkDistance=true;
					}
				}
			}
		}
	}
		
	void MoveToOrgin(Transform pos,Vector3 target,float time)
	{
		currentTime+=timeDur;
		if (currentTime<time) {
			return;
		}
		pos.position=Vector3.MoveTowards(pos.position,target,1);
	}
}
