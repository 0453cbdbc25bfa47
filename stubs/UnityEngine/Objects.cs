// Plain stand-in for the Unity engine, not Unity: objects, game objects, components, behaviours and the transform hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		//A destroyed object equals null, as in Unity
		internal virtual bool Gone
		{
			get { return false; }
		}

		/// <summary>
		/// This stub copies only prefabs registered through the host by rerunning their builder,
		/// and it throws for any other object; Unity also clones scene objects and components.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject Clone = null;
			Engine_Host.Build_Function(() =>
			{
				Clone = ((GameObject)original).Prefab_Builder();
				Clone.transform.position = position;
				Clone.transform.rotation = rotation;
			});
			return Clone;
		}

		/// <summary>
		/// This stub takes only game objects; Unity's Destroy also removes a single component from
		/// its object.
		/// </summary>
		public static void Destroy(Object obj)
		{
			((GameObject)obj).Destroy_Requested = true;
			foreach (Transform Child in ((GameObject)obj).transform.Children)
			{
				Destroy(Child.gameObject);
			}
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((GameObject)target).Kept = true;
		}

		public static bool operator ==(Object x, Object y)
		{
			bool X_Null = ReferenceEquals(x, null) || x.Gone;
			bool Y_Null = ReferenceEquals(y, null) || y.Gone;
			return X_Null || Y_Null ? X_Null && Y_Null : ReferenceEquals(x, y);
		}

		public static bool operator !=(Object x, Object y)
		{
			return !(x == y);
		}

		public override bool Equals(object other)
		{
			return base.Equals(other);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> Components = new List<Component>();
		internal Func<GameObject> Prefab_Builder;
		internal bool Kept;
		internal bool Destroy_Requested;
		internal bool Removed;

		public GameObject(string name) : this(name, null)
		{
			Engine_Host.Objects.Add(this);
		}

		//A prefab: a GameObject that stands for its builder, outside the scene
		internal GameObject(string name, Func<GameObject> Builder)
		{
			this.name = name;
			Prefab_Builder = Builder;
			transform = AddComponent<Transform>();
		}

		internal override bool Gone
		{
			get { return Removed; }
		}

		public Component GetComponent(Type type)
		{
			return Components.Find(Each => type.IsInstanceOfType(Each));
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T Added = new T();
			Added.gameObject = this;
			Components.Add(Added);
			if (Added is MonoBehaviour)
			{
				Engine_Host.Awake_Function((MonoBehaviour)(object)Added);
			}
			return Added;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool Gone
		{
			get { return gameObject.Gone; }
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
		}

		public Component GetComponent(Type type)
		{
			return gameObject.GetComponent(type);
		}

		public Renderer renderer
		{
			get { return (Renderer)GetComponent(typeof(Renderer)); }
		}

		public GUITexture guiTexture
		{
			get { return (GUITexture)GetComponent(typeof(GUITexture)); }
		}

		public GUIText guiText
		{
			get { return (GUIText)GetComponent(typeof(GUIText)); }
		}

		public AudioSource audio
		{
			get { return (AudioSource)GetComponent(typeof(AudioSource)); }
		}

		public Animation animation
		{
			get { return (Animation)GetComponent(typeof(Animation)); }
		}

		public Camera camera
		{
			get { return (Camera)GetComponent(typeof(Camera)); }
		}

		public Collider collider
		{
			get { return (Collider)GetComponent(typeof(Collider)); }
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		public void StartCoroutine(IEnumerator routine)
		{
			Engine_Host.Start_Coroutine_Function(this, routine);
		}
	}

	//World position and rotation follow the parents; a child's world values are set in the world
	public class Transform : Component
	{
		public Vector3 localPosition;
		internal Quaternion localRotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		internal List<Transform> Children = new List<Transform>();
		Transform Parent;

		public Transform parent
		{
			get { return Parent; }
			// This stub keeps the local values, so the world position and rotation change, and
			// setting null throws; Unity keeps the world pose and accepts null to unparent.
			set
			{
				if (Parent != null)
				{
					Parent.Children.Remove(this);
				}
				Parent = value;
				Parent.Children.Add(this);
			}
		}

		internal Vector3 Lossy_Scale
		{
			get
			{
				Vector3 Parent_Scale = Parent == null ? new Vector3(1, 1, 1) : Parent.Lossy_Scale;
				return new Vector3(Parent_Scale.x * localScale.x, Parent_Scale.y * localScale.y, Parent_Scale.z * localScale.z);
			}
		}

		public Vector3 position
		{
			get
			{
				if (Parent == null)
				{
					return localPosition;
				}
				Vector3 Scale = Parent.Lossy_Scale;
				return Parent.position + Parent.rotation * new Vector3(localPosition.x * Scale.x, localPosition.y * Scale.y, localPosition.z * Scale.z);
			}
			set
			{
				if (Parent == null)
				{
					localPosition = value;
					return;
				}
				Vector3 Scale = Parent.Lossy_Scale;
				Vector3 Local = Parent.rotation.Inverse * (value - Parent.position);
				localPosition = new Vector3(Local.x / Scale.x, Local.y / Scale.y, Local.z / Scale.z);
			}
		}

		public Quaternion rotation
		{
			get { return Parent == null ? localRotation : Parent.rotation * localRotation; }
			set { localRotation = Parent == null ? value : Parent.rotation.Inverse * value; }
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
			set { rotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 localEulerAngles
		{
			get { return localRotation.eulerAngles; }
			set { localRotation = Quaternion.Euler(value.x, value.y, value.z); }
		}

		public Vector3 forward
		{
			get { return rotation * new Vector3(0, 0, 1); }
		}

		public void Translate(Vector3 translation)
		{
			position = position + rotation * translation;
		}

		public void Rotate(Vector3 eulerAngles)
		{
			localRotation = localRotation * Quaternion.Euler(eulerAngles.x, eulerAngles.y, eulerAngles.z);
		}

		public void LookAt(Vector3 worldPosition)
		{
			rotation = Quaternion.LookRotation(worldPosition - position);
		}
	}
}
