/*
 * Starts encounter mode on the parent EncounterController when the player enters, then deactivates
 * itself.
 */
using UnityEngine;

public class EncounterTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		if (other.tag == "Player") {
			EncounterController encounter = transform.parent.GetComponent<EncounterController>();
			encounter.EnterEncounterMode();
			gameObject.SetActive(false);
		}
		
	}
}
