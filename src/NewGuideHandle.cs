/*
 * While enabled, bobs the Hand child toward local (0, 100, 0) in an endless yo-yo tween on
 * unscaled time, so it moves during tutorial pauses. Disabling it kills the tween and restores the
 * start position and unit scale.
 */
using UnityEngine;
using DG.Tweening;

public class NewGuideHandle : BaseSingleton<NewGuideHandle>
{

	public Transform hand;//手部位置
    private Vector3 orgin; 
    private Tweener t;

	protected  override void Awake ()
	{
        base.Awake();

		hand = transform.FindChild ("Hand");
	}

    void OnEnable()
    {
        orgin = hand.localPosition;
        t = hand.DOLocalMove(new Vector3(0, 100, 0), 0.5f).SetLoops(-1,LoopType.Yoyo).SetUpdate(true);
    }
    void OnDisable()
    {
        if (t != null)
        {
            t.Kill();
            hand.localScale = Vector3.one;
            hand.localPosition = orgin;
        }
       
    }

}
