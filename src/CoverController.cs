/*
 * Forwards Unity's Awake to the BaseSingleton base so that the base's own setup still runs.
 */
using UnityEngine;

public class CoverController : BaseSingleton<CoverController> {
	void Awake () {
        base.Awake();
	}
}
