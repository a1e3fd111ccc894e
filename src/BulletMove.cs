using UnityEngine;

public class BulletMove : MonoBehaviour {
	
	public float speed=15;

	private Vector3 orgin;
	private Vector3 motion;

	void OnEnable()
	{
		orgin = transform.position;
		// The velocity is fixed at enable and then scaled by the frame time every frame, so the
		// bullet speed does not vary with frame rate.
		motion = new Vector3(1,0,0) * speed;
	}

	void OnTriggerEnter(Collider other)
	{
		Debug.LogError("打中");
		if(other.tag=="Enemy")
		{
			GameObjectPool.MyDestory(this.gameObject);
			Destroy(other.gameObject,1.5f);
		}
	}

	void Update()
	{
		// Once the bullet passes the right screen edge it goes back to the pool and its start
		// point.
		if(Camera.main.WorldToScreenPoint(transform.position).x>=Screen.width&&this.gameObject.activeSelf)
		{
			GameObjectPool.MyDestory(this.gameObject);
			this.transform.position = orgin;
		}

		if(this.gameObject.activeSelf)
		{
			transform.Translate(motion * Time.deltaTime, Space.World);
		}
	}
}
