/*
 * Saves the starting world rotation and reapplies it every physics step, cancelling rotation
 * inherited from a parent.
 */
using UnityEngine;

public class Sky_Sphere : MonoBehaviour
{
	public Quaternion Negate_Rotation;

	void Awake()
	{
		Set_Negate_Rotation_Function();
	}

	void FixedUpdate()
	{
		Negate_Rotation_Function();
	}

	public void Set_Negate_Rotation_Function()
	{
		Negate_Rotation = transform.rotation;
	}

	public void Negate_Rotation_Function()
	{
		transform.rotation = Negate_Rotation;
	}
}
