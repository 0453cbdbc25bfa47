// Plain stand-in for the Unity engine, not Unity: the application, screen, input, preferences, resources and GUI,
// and Engine_Host, through which the host program plays the part of the Unity player: scenes, prefabs, frames and input.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode
	{
		Escape
	}

	public static class Screen
	{
		public static int width;
		public static int height;
		public static bool showCursor = true;
	}

	public static class Input
	{
		public static Vector3 mousePosition;
		public static int touchCount;

		public static bool GetKeyUp(KeyCode key)
		{
			return Engine_Host.Keys_Up.Contains(key);
		}
	}

	public static class Application
	{
		public static int targetFrameRate;
		public static string persistentDataPath;

		public static string loadedLevelName { get; internal set; }

		//The level loads at the end of the current frame
		public static void LoadLevel(string name)
		{
			Engine_Host.Level_To_Load = name;
		}

		public static void OpenURL(string url)
		{
			Engine_Host.URLs_Opened.Add(url);
		}

		public static void Quit()
		{
			Engine_Host.Quit_Called = true;
		}
	}

	//Kept in PlayerPrefs.txt in persistentDataPath, one "key=value" a line
	public static class PlayerPrefs
	{
		static Dictionary<string, int> Preferences;

		static string File_Path
		{
			get { return Path.Combine(Application.persistentDataPath, "PlayerPrefs.txt"); }
		}

		static Dictionary<string, int> Load_Function()
		{
			if (Preferences == null)
			{
				Preferences = new Dictionary<string, int>();
				foreach (string Line in File.Exists(File_Path) ? File.ReadAllLines(File_Path) : new string[0])
				{
					Preferences[Line.Split('=')[0]] = int.Parse(Line.Split('=')[1]);
				}
			}
			return Preferences;
		}

		public static void SetInt(string key, int value)
		{
			Load_Function()[key] = value;
		}

		public static int GetInt(string key)
		{
			int Value;
			Load_Function().TryGetValue(key, out Value);
			return Value;
		}

		public static void Save()
		{
			File.WriteAllLines(File_Path, Load_Function().Select(Each => Each.Key + "=" + Each.Value));
		}
	}

	public static class Resources
	{
		//The same object for a path every time; null for a path that nobody registered
		public static Object Load(string path)
		{
			Object Asset;
			Engine_Host.Assets.TryGetValue(path, out Asset);
			return Asset;
		}
	}

	public class WaitForSeconds
	{
		internal float Seconds;

		public WaitForSeconds(float seconds)
		{
			Seconds = seconds;
		}
	}

	public class GUIStyle
	{
		public int fontSize;

		public GUIStyle(string other)
		{
		}
	}

	public static class GUI
	{
		//GUI points: origin at the top left, y down; a click is used up by the button that answers it
		public static bool Button(Rect position, string text, GUIStyle style)
		{
			Engine_Host.Buttons_Drawn.Add(new KeyValuePair<string, Rect>(text, position));
			if (Engine_Host.Click_Point != null && position.Contains(Engine_Host.Click_Point.Value))
			{
				Engine_Host.Click_Point = null;
				return true;
			}
			return false;
		}
	}

	//The host's side of the engine: it registers the scenes and assets, runs the frames and gives the input
	public static class Engine_Host
	{
		public static List<GameObject> Objects = new List<GameObject>();
		public static List<KeyValuePair<string, Rect>> Buttons_Drawn = new List<KeyValuePair<string, Rect>>();
		public static List<AudioClip> Sounds_Played = new List<AudioClip>();
		public static List<string> URLs_Opened = new List<string>();
		public static bool Quit_Called;
		internal static Dictionary<string, Object> Assets = new Dictionary<string, Object>();
		internal static string Level_To_Load;
		internal static List<KeyCode> Keys_Up = new List<KeyCode>();
		internal static Vector2? Click_Point;
		static Dictionary<string, Action> Scenes = new Dictionary<string, Action>();
		static List<MonoBehaviour> Pending_Awake;
		static List<(MonoBehaviour Behaviour, IEnumerator Routine, double Resume_Time)> Coroutines = new List<(MonoBehaviour, IEnumerator, double)>();
		static Dictionary<(Type, string), MethodInfo> Messages = new Dictionary<(Type, string), MethodInfo>();
		static HashSet<(SphereCollider, SphereCollider)> Overlaps = new HashSet<(SphereCollider, SphereCollider)>();
		static double Game_Time;
		static double Fixed_Time;

		public static void Register_Scene_Function(string Scene_Name, Action Scene_Builder)
		{
			Scenes[Scene_Name] = Scene_Builder;
		}

		public static void Register_Prefab_Function(string Path, Func<GameObject> Prefab_Builder)
		{
			Assets[Path] = new GameObject(Path.Split('/').Last(), Prefab_Builder);
		}

		public static void Register_Asset_Function(string Path, Object Asset)
		{
			Assets[Path] = Asset;
		}

		//GetKeyUp is true for the key during the next frame only
		public static void Press_Key_Function(KeyCode Key)
		{
			Keys_Up.Add(Key);
		}

		//During the next frame, GUI.Button answers true for the button whose Rect holds the point
		public static void Click_Function(Vector2 Point)
		{
			Click_Point = Point;
		}

		public static void Run_Frame_Function()
		{
			Time.deltaTime = Time.timeScale / (Application.targetFrameRate > 0 ? Application.targetFrameRate : 60);
			Game_Time += Time.deltaTime;
			Fixed_Time += Time.deltaTime;
			while (Fixed_Time >= 0.02 - 1e-6)
			{
				Fixed_Time -= 0.02;
				Send_Function("FixedUpdate");
				Trigger_Function();
			}
			Send_Function("Update");
			foreach ((MonoBehaviour Behaviour, IEnumerator Routine, double Resume_Time) Each in Coroutines.ToArray())
			{
				bool Stopped = Each.Behaviour.gameObject.Destroy_Requested;
				if (Stopped || Each.Resume_Time <= Game_Time + 1e-6)
				{
					Coroutines.Remove(Each);
					if (!Stopped)
					{
						Start_Coroutine_Function(Each.Behaviour, Each.Routine);
					}
				}
			}
			bool Clicked = Click_Point != null;
			Buttons_Drawn.Clear();
			Send_Function("OnGUI");
			if (Clicked)
			{
				//As Unity sends OnGUI again to repaint after the click's event
				Click_Point = null;
				Buttons_Drawn.Clear();
				Send_Function("OnGUI");
			}
			if (Level_To_Load != null)
			{
				Load_Level_Function();
			}
			foreach (GameObject Each in Objects.Where(Each => Each.Destroy_Requested).ToArray())
			{
				Each.Removed = true;
				Objects.Remove(Each);
			}
			Keys_Up.Clear();
			Click_Point = null;
		}

		static void Load_Level_Function()
		{
			foreach (GameObject Each in Objects)
			{
				Transform Root = Each.transform;
				while (Root.parent != null)
				{
					Root = Root.parent;
				}
				Each.Destroy_Requested |= !Root.gameObject.Kept;
			}
			Application.loadedLevelName = Level_To_Load;
			Buttons_Drawn.Clear();
			Build_Function(Scenes[Level_To_Load]);
			Level_To_Load = null;
		}

		//Awake comes once the whole hierarchy is built and placed
		internal static void Build_Function(Action Builder)
		{
			List<MonoBehaviour> Outer = Pending_Awake;
			List<MonoBehaviour> Built = Pending_Awake = new List<MonoBehaviour>();
			Builder();
			Pending_Awake = Outer;
			foreach (MonoBehaviour Each in Built)
			{
				Send_Message_Function(Each, "Awake");
			}
		}

		internal static void Awake_Function(MonoBehaviour Behaviour)
		{
			if (Pending_Awake != null)
			{
				Pending_Awake.Add(Behaviour);
			}
			else
			{
				Send_Message_Function(Behaviour, "Awake");
			}
		}

		//Runs the routine up to its next yield; WaitForSeconds resumes it once that much scaled game time has passed
		internal static void Start_Coroutine_Function(MonoBehaviour Behaviour, IEnumerator Routine)
		{
			if (Routine.MoveNext())
			{
				Coroutines.Add((Behaviour, Routine, Game_Time + ((WaitForSeconds)Routine.Current).Seconds));
			}
		}

		internal static List<SphereCollider> Live_Colliders_Function()
		{
			return Objects.Where(Each => !Each.Destroy_Requested).SelectMany(Each => Each.Components.OfType<SphereCollider>()).ToList();
		}

		//OnTriggerEnter, to the scripts on each of two objects whose sphere colliders start to overlap
		static void Trigger_Function()
		{
			List<SphereCollider> Colliders = Live_Colliders_Function();
			HashSet<(SphereCollider, SphereCollider)> Now = new HashSet<(SphereCollider, SphereCollider)>();
			for (int First = 0; First < Colliders.Count; First++)
			{
				for (int Second = First + 1; Second < Colliders.Count; Second++)
				{
					SphereCollider A = Colliders[First];
					SphereCollider B = Colliders[Second];
					if (Vector3.Distance(A.transform.position, B.transform.position) < A.World_Radius + B.World_Radius)
					{
						Now.Add((A, B));
					}
				}
			}
			foreach ((SphereCollider A, SphereCollider B) in Now.Except(Overlaps).ToArray())
			{
				if (!A.gameObject.Destroy_Requested && !B.gameObject.Destroy_Requested)
				{
					Send_Function("OnTriggerEnter", A.gameObject, B);
					Send_Function("OnTriggerEnter", B.gameObject, A);
				}
			}
			Overlaps = Now;
		}

		//Update, FixedUpdate and OnGUI go to the enabled behaviours of live objects
		static void Send_Function(string Message)
		{
			foreach (GameObject Each in Objects.ToArray())
			{
				Send_Function(Message, Each, null);
			}
		}

		static void Send_Function(string Message, GameObject Target, Collider Other)
		{
			foreach (MonoBehaviour Each in Target.Components.OfType<MonoBehaviour>().ToArray())
			{
				if (Each.enabled)
				{
					Send_Message_Function(Each, Message, Other);
				}
			}
		}

		//Found by name, whether public, private or virtual, as Unity finds them
		static void Send_Message_Function(MonoBehaviour Behaviour, string Message, params object[] Arguments)
		{
			MethodInfo Method;
			if (!Messages.TryGetValue((Behaviour.GetType(), Message), out Method))
			{
				Method = Messages[(Behaviour.GetType(), Message)] = Behaviour.GetType().GetMethod(Message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			}
			if (Method != null && !Behaviour.gameObject.Destroy_Requested)
			{
				Method.Invoke(Behaviour, BindingFlags.DoNotWrapExceptions, null, Method.GetParameters().Length == 0 ? null : Arguments, null);
			}
		}
	}
}
