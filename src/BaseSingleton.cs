/*
 * Exposes the last awakened component of type T through a static Instance property.
 */
using UnityEngine;

public class BaseSingleton<T> : MonoBehaviour where T : Component
{
	private static T instance;
	public static T Instance
	{
		get{
			return instance;
		}
	}
 	protected virtual void Awake ()
	{
		instance = this as T;
	}
}
