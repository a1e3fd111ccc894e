/*
 * Pans the camera once to the town-defence controller after the player first enters this trigger,
 * then gives control back. After entry, each Update advances a delay counter. Once the delay
 * passes 0.6, the camera moves up to 1 unit per call toward the controller's x. After it arrives,
 * a second counter must exceed 1 before movement and camera follow are restored. trigger then
 * blocks any repeat, and guide step 32 dispatches the attack guide event.
 */
using UnityEngine;

public class DefenceSelfNewGuide : MonoBehaviour {
    private float currentTime = 0f;
    private bool ismove = false;
    private bool trigger = false;
    private Vector3 orgin;
    private bool isplay = false;
    private float caltime = 0f;

    /// <summary>
    /// On the player's first entry, movement and camera follow stop, and the camera pans to this controller's
    /// x.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player" && !trigger)
        {
            MainCharacter.GetInstance().enableMove = false;
            Camera.main.transform.GetComponent<CameraController>().enabled = false;
            ismove = true;
            orgin = Camera.main.transform.position;
        }
    }

    void Update()
    {
        CameraMoveToTarget();
    }

    void CameraMoveToTarget()
    {
        if (ismove && BaseSingleton<DefenceSelfController>.Instance != null)
        {
            MoveToOrgin(Camera.main.transform, new Vector3(BaseSingleton<DefenceSelfController>.Instance.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z), 0.6f);
            // Unity's Vector3 equality is approximate, and MoveTowards lands exactly on the target
            // once it is within 1 unit, so arrival is detected.
            if (Camera.main.transform.position == new Vector3(BaseSingleton<DefenceSelfController>.Instance.transform.position.x, Camera.main.transform.position.y, Camera.main.transform.position.z))
            {
                // The counter adds a fixed 0.02 per Update call, not elapsed time, so about 51
                // calls pass after arrival before control is restored.
                caltime += 0.02f;
                if (caltime <= 1)
                {                   
                    return;
                }
                if (!trigger)
                {                  
                    ismove = false;
                    trigger = true;
                    MainCharacter.GetInstance().enableMove = true;
                    Camera.main.transform.GetComponent<CameraController>().enabled = true;
                    if (LocalMode.Instance.NewGuideID == 32 )
                    {
                        GlobalEvent.DispatchNewGuideCallback(NewGuideTrigger.NewGuideType.Attack);
                    }
                }
            }
        }
    }
    /// <summary>
    /// currentTime also adds 0.02 per call and is never reset. The delay of about 30 calls
    /// therefore applies only before the first move; after that the camera moves on every call.
    /// </summary>
    void MoveToOrgin(Transform pos, Vector3 target, float time)
    {
        currentTime += 0.02f;
        if (currentTime < time)
        {
            return;
        }
        pos.position = Vector3.MoveTowards(pos.position, target, 1.0f);
    }
}
