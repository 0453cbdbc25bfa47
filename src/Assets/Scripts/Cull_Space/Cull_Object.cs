/*
 * Each frame, destroys its object once it is at least Cull_Distance (default 60) from the shared
 * cull sphere point, first lowering the spawn counter that matches its tag.
 */
using UnityEngine;

public class Cull_Object : MonoBehaviour
{
	public float Distance;
	public float Cull_Distance = 60f;

	void Update()
	{
		Cull_Function();
	}

	public void Cull_Function()
	{
		Distance = Vector3.Distance(Cull_Sphere.Cull_Sphere_Coordinates, transform.position);

		if(Distance >= Cull_Distance)
		{
			if(gameObject.tag == "Asteroid")
			{
				Spawn_Asteroid.Asteroid_Counter--;
				Player_Projectile_Point.Destroyed_Asteroid_Index.Remove(transform);
			}
			if(gameObject.tag == "Space_Seal") Spawn_Prey.Space_Seal_Counter--;
			if(gameObject.tag == "Space_Penguin") Spawn_Prey.Space_Penguin_Counter--;
			Destroy(gameObject);
		}
	}
}
