/*
 * Each frame, zeroes the object's roll and keeps its pitch outside the band between X_Rotation_Min
 * and X_Rotation_Max. Euler x is read on a 0–360 scale, so 60–90 is clamped to 60 and 270–300 to
 * 300. This leaves pitch within 60 degrees of level either way.
 */
using UnityEngine;

public class Rotation_Constraints : MonoBehaviour
{
	public int X_Rotation_Max;
	public int X_Rotation_Min;

	public Rotation_Constraints()
	{
		X_Rotation_Max = 300;
		X_Rotation_Min = 60;
	}

	void Update()
	{
		Rotation_Constraints_Function();
	}

	public void Rotation_Constraints_Function()
	{
		int Z_Rotation = 0;

		//CONSTRAIN Z ROTATION
		transform.eulerAngles
		= new Vector3(transform.eulerAngles.x, transform.eulerAngles.y, Z_Rotation);

		//CONSTRAIN X ROTATION
		if(transform.eulerAngles.x <= X_Rotation_Max
		&& transform.eulerAngles.x >= 270) transform.eulerAngles
		= new Vector3(X_Rotation_Max, transform.eulerAngles.y, transform.eulerAngles.z);

		if(transform.eulerAngles.x >= X_Rotation_Min
		&& transform.eulerAngles.x <= 90) transform.eulerAngles
		= new Vector3(X_Rotation_Min, transform.eulerAngles.y, transform.eulerAngles.z);
	}
}
