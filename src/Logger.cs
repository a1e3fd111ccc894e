/*
 * Static wrappers that send messages to Unity's Debug log at three severities.
 */
using UnityEngine;

public class Logger
{
	public static void Log(object msg)
	{
		Debug.Log(msg);
	}

	public static void Warning(object msg)
	{
		Debug.LogWarning(msg);
	}

	public static void Error(object msg)
	{
		Debug.LogError(msg);
	}
}
