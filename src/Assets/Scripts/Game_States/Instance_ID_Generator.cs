/*
 * Appends a static, ever-increasing number to each object's name, so the third becomes "Name_3".
 */
using UnityEngine;

public class Instance_ID_Generator : MonoBehaviour
{
	[System.NonSerialized] public static int Instance_ID;

	void Awake()
	{
		Instance_ID_Function();
	}

	public void Instance_ID_Function()
	{
		Instance_ID++;
		gameObject.name += "_" + Instance_ID;
	}
}
