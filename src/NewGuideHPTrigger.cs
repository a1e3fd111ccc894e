/*
 * When the player enters before tutorial step 17, sets the countdown to a quarter of its maximum.
 */
using UnityEngine;

public class NewGuideHPTrigger : MonoBehaviour
{

    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Player"&&LocalMode.Instance.NewGuideID<17)
        {
            MainCharacter.GetInstance().CountdownController.countdown = MainCharacter.GetInstance().CountdownController.maxTime *0.25f;
        }
    }
}
