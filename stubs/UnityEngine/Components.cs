// Plain stand-in for the Unity engine, not Unity: the components that the scripts use, with sphere-collider physics.
// Art and sound are blank: a texture or a clip is only its name, and playing a clip only records it for the host.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Texture : Object
	{
	}

	public class AudioClip : Object
	{
	}

	public class Material
	{
		public Color color = Color.white;
		public Texture mainTexture;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public int fontSize;
	}

	public class GUITexture : Behaviour
	{
		public Rect pixelInset;
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public void PlayOneShot(AudioClip clip)
		{
			Engine_Host.Sounds_Played.Add(clip);
		}
	}

	public class AnimationState
	{
		public float speed = 1;
	}

	public class Animation : Behaviour
	{
		Dictionary<string, AnimationState> States = new Dictionary<string, AnimationState>();

		/// <summary>
		/// An unknown name adds a new state here, unlike Unity, which gives null.
		/// </summary>
		public AnimationState this[string name]
		{
			get
			{
				if (!States.ContainsKey(name))
				{
					States[name] = new AnimationState();
				}
				return States[name];
			}
		}
	}

	public class Camera : Behaviour
	{
		public float fieldOfView = 60;

		//The live camera whose object is tagged MainCamera
		public static Camera main
		{
			get
			{
				foreach (GameObject Each in Engine_Host.Objects)
				{
					// The enabled flag is not checked here, unlike Unity, which returns only an
					// enabled camera.
					if (Each.tag == "MainCamera" && !Each.Destroy_Requested && Each.GetComponent(typeof(Camera)) != null)
					{
						return (Camera)Each.GetComponent(typeof(Camera));
					}
				}
				return null;
			}
		}

		//position: screen pixels, origin at the bottom left
		public Ray ScreenPointToRay(Vector3 position)
		{
			float Tangent = MathF.Tan(fieldOfView * MathF.PI / 360);
			Vector3 Direction = new Vector3(
				(position.x / Screen.width * 2 - 1) * Tangent * Screen.width / Screen.height,
				(position.y / Screen.height * 2 - 1) * Tangent,
				1);
			return new Ray { Origin = transform.position, Direction = (transform.rotation * Direction).normalized };
		}
	}

	public class Collider : Component
	{
	}

	public class SphereCollider : Collider
	{
		public float radius = 0.5f;

		internal float World_Radius
		{
			get
			{
				Vector3 Scale = transform.Lossy_Scale;
				return radius * Math.Max(Math.Abs(Scale.x), Math.Max(Math.Abs(Scale.y), Math.Abs(Scale.z)));
			}
		}
	}

	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance)
		{
			return SphereCast(ray.Origin, 0, ray.Direction, out hitInfo, maxDistance);
		}

		//The nearest live sphere collider that the swept sphere meets within the distance; one that already holds the start is skipped
		public static bool SphereCast(Vector3 origin, float radius, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
		{
			hitInfo = new RaycastHit();
			float Nearest = maxDistance;
			direction = direction.normalized;
			foreach (SphereCollider Each in Engine_Host.Live_Colliders_Function())
			{
				Vector3 Centre = Each.transform.position;
				float Reach = Each.World_Radius + radius;
				Vector3 To_Centre = Centre - origin;
				float Along = System.Numerics.Vector3.Dot(To_Centre.Numerics, direction.Numerics);
				float Miss_Squared = To_Centre.Numerics.LengthSquared() - Along * Along;
				if (Vector3.Distance(origin, Centre) < Reach || Miss_Squared > Reach * Reach)
				{
					continue;
				}
				float Distance = Along - MathF.Sqrt(Reach * Reach - Miss_Squared);
				if (Distance >= 0 && Distance <= Nearest)
				{
					Nearest = Distance;
					hitInfo.collider = Each;
					hitInfo.normal = (origin + direction * Distance - Centre).normalized;
					hitInfo.point = Centre + hitInfo.normal * Each.World_Radius;
				}
			}
			return hitInfo.collider != null;
		}
	}
}
