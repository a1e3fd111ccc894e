/*
 * Hides its own GameObject once the Animator's base layer enters a state tagged endTagName, so an
 * effect plays through and then switches itself off.
 */
using UnityEngine;

public class ScreenEffectController : MonoBehaviour {

	public string endTagName = "EndState";
	
	int tagHash;
	internal Animator animator;
	
	void Awake()
	{
		animator = GetComponent<Animator>();
		// Hashed only once, so changing endTagName after Awake has no effect.
		tagHash = Animator.StringToHash(endTagName);
	}
	
	void Update () {
		if(animator.GetCurrentAnimatorStateInfo(0).tagHash == tagHash)
			gameObject.SetActive(false); // End animation, disable self
	}

    
}
