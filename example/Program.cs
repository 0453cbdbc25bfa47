// The host: plays the Unity player's part for Space Shark. It composes the two scenes and the prefabs in code
// (Unity's scenes are not written; art and sound are blank placeholders named after what they stand for),
// runs the frames on the stand-in in stubs/UnityEngine, takes typed commands and prints what the screen shows.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Space_Shark_Host
{
	/// <summary>
	/// Shows the first screen before any input, then for each line of standard input runs one
	/// command and prints the screen again. It stops at the end of input or once a script has
	/// called Application.Quit.
	/// </summary>
	public static void Main()
	{
		// Saves go under the user's local application data, in a Space_Shark folder.
		// SpecialFolderOption.Create makes the base folder if it is missing, and Start_Function
		// creates the Space_Shark folder itself.
		Start_Function(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "Space_Shark"));
		Print_Screen_Function();
		string Line;
		while (!Engine_Host.Quit_Called && (Line = Console.ReadLine()) != null)
		{
			Command_Function(Line.Trim());
			Print_Screen_Function();
		}
	}

	/// <summary>
	/// Must run before any frame. It fixes an 800 by 480 screen, points persistent data at
	/// Data_Path, registers the scenes and assets, then starts the menu.
	/// </summary>
	public static void Start_Function(string Data_Path)
	{
		Screen.width = 800;
		Screen.height = 480;
		Directory.CreateDirectory(Data_Path);
		Application.persistentDataPath = Data_Path;
		// The cursor starts at the screen's centre, which is (400, 240) for this size.
		Input.mousePosition = new Vector3(Screen.width * 0.5f, Screen.height * 0.5f, 0);
		Register_Function();
		// LoadLevel only queues the level. The scene is built at the end of the frame run next,
		// which is why the scenes must be registered first. Its behaviours get Awake then and
		// their first Update in the following frame.
		Application.LoadLevel("Main_Menu");
		Engine_Host.Run_Frame_Function();
	}

	//wait S, mouse X Y, touch, release, key Escape, click LABEL; each but wait then runs one frame
	public static void Command_Function(string Line)
	{
		string[] Words = Line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		// Label is everything after the first five characters, trimmed, so "click  Play Game"
		// gives "Play Game". A bare "click" gives an empty label.
		string Label = Line.Length > 5 ? Line.Substring(5).Trim() : "";
		float Number;
		float Y;
		// wait runs round(S × 60) frames, so "wait 1.5" runs 90 and a zero or negative S runs
		// none. Each frame advances game time by timeScale over targetFrameRate (60 when unset),
		// so S counts seconds of game time only at 60 frames and scale 1. It stops early on a
		// quit.
		if (Words.Length == 2 && Words[0] == "wait" && float.TryParse(Words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out Number))
		{
			for (int Frame = 0; Frame < Math.Round(Number * 60) && !Engine_Host.Quit_Called; Frame++)
			{
				Engine_Host.Run_Frame_Function();
			}
			return;
		}
		if (Words.Length == 3 && Words[0] == "mouse" && float.TryParse(Words[1], NumberStyles.Float, CultureInfo.InvariantCulture, out Number) && float.TryParse(Words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out Y))
		{
			// The position persists until the next mouse command. Numbers that fail to parse fall
			// through to the unknown-command message.
			Input.mousePosition = new Vector3(Number, Y, 0);
		}
		else if (Line == "touch" || Line == "release")
		{
			// The touch count stays at 1 until a release, so one touch holds for every later
			// frame, waits included.
			Input.touchCount = Line == "touch" ? 1 : 0;
		}
		else if (Line == "key Escape")
		{
			// GetKeyUp answers true for Escape in the next frame only, which is the frame run at
			// the end of this method.
			Engine_Host.Press_Key_Function(KeyCode.Escape);
		}
		else if (Words.Length > 1 && Words[0] == "click" && Engine_Host.Buttons_Drawn.Any(Button => Button.Key == Label))
		{
			// Only buttons drawn in the last frame's OnGUI can be clicked, matched by their exact
			// label. If two share a label, the first one drawn is hit. The click lands at the
			// centre of its Rect, in GUI coordinates, so GUI.Button's Contains test takes it.
			Rect Button_Rect = Engine_Host.Buttons_Drawn.First(Button => Button.Key == Label).Value;
			Engine_Host.Click_Function(new Vector2(Button_Rect.x + Button_Rect.width * 0.5f, Button_Rect.y + Button_Rect.height * 0.5f));
		}
		else
		{
			// A malformed or unknown command prints a message and returns without running a frame,
			// so nothing in the game moves.
			Console.WriteLine(Words.Length > 0 && Words[0] == "click" ? "No button \"" + Label + "\" on screen." : "Unknown command: " + Line);
			return;
		}
		// Every accepted command except wait runs exactly one frame, so that its input takes
		// effect.
		Engine_Host.Run_Frame_Function();
	}

	public static void Print_Screen_Function()
	{
		// Null entries are skipped, and the shark is the first object tagged Player, if any.
		List<GameObject> World = Engine_Host.Objects.Where(Each => Each != null).ToList();
		GameObject Shark = World.Find(Each => Each.tag == "Player");
		Console.WriteLine("== " + Application.loadedLevelName + ", cursor " + (Screen.showCursor ? "shown" : "hidden"));
		Console.WriteLine("Buttons: " + string.Join(" | ", Engine_Host.Buttons_Drawn.Select(Button => "[" + Button.Key + "]")));
		// Each GUIText's string is printed on one line, with its line breaks turned into spaces.
		Console.WriteLine("Texts: " + string.Join(" | ", World.Select(Each => (GUIText)Each.GetComponent(typeof(GUIText))).Where(Text => Text != null).Select(Text => Text.text.Replace("\n", " "))));
		// Only enabled textures are listed, so an overlay that its script has not shown yet is
		// absent.
		Console.WriteLine("Shown: " + string.Join(", ", World.Select(Each => (GUITexture)Each.GetComponent(typeof(GUITexture))).Where(Texture => Texture != null && Texture.enabled).Select(Overlay_Text_Function)));
		// Sounds and opened URLs gather over every frame since the last print, including all
		// frames of a wait. They are cleared afterwards, so each print reports only what is new.
		Console.WriteLine("Sounds: " + string.Join(", ", Engine_Host.Sounds_Played.Select(Clip => Clip.name)) + (Engine_Host.URLs_Opened.Count > 0 ? "; opened " + string.Join(", ", Engine_Host.URLs_Opened) : ""));
		// Every tag except Untagged is counted, child objects included, so each seal adds to both
		// Space_Seal and Space_Seal_Collider, and debris counts as Asteroid. The groups appear in
		// order of their first object in the list.
		Console.WriteLine("World: " + string.Join(", ", World.Where(Each => Each.tag != "Untagged").GroupBy(Each => Each.tag).Select(Tag => Tag.Key + " " + Tag.Count())) + (Shark != null ? string.Format(CultureInfo.InvariantCulture, "; shark at ({0:0.0}, {1:0.0}, {2:0.0})", Shark.transform.position.x, Shark.transform.position.y, Shark.transform.position.z) : ""));
		Engine_Host.Sounds_Played.Clear();
		Engine_Host.URLs_Opened.Clear();
	}

	/// <summary>
	/// Meters are described by their x position to two decimals, the target icon by its pixel inset
	/// and colour, and any other texture by its object name. These names come from
	/// Overlay_Function, which names each overlay after its script type.
	/// </summary>
	static string Overlay_Text_Function(GUITexture Overlay)
	{
		if (Overlay.gameObject.name.EndsWith("Meter"))
		{
			return Overlay.gameObject.name + " at x " + Overlay.transform.position.x.ToString("0.00", CultureInfo.InvariantCulture);
		}
		if (Overlay.gameObject.name == "Target_Icon")
		{
			// A green channel of 0 reads as red, matching Color.red; any other value, such as
			// Color.white's, reads as white.
			return "Target_Icon at (" + Overlay.pixelInset.x + ", " + Overlay.pixelInset.y + ") " + (Overlay.color.g == 0 ? "red" : "white");
		}
		return Overlay.gameObject.name;
	}

	//The scenes and the Resources assets, as the scripts name them
	public static void Register_Function()
	{
		// Each builder runs inside Engine_Host's build, so every Awake comes after the whole scene
		// exists. The shared objects are made first in both scenes.
		Engine_Host.Register_Scene_Function("Main_Menu", () =>
		{
			Shared_Objects_Function();
			Overlay_Function<Splash_Screen_Timer>(true);
			Overlay_Function<Main_Menu_Lightning>(true);
		});
		Engine_Host.Register_Scene_Function("Game", () =>
		{
			Shared_Objects_Function();
			new GameObject("Spawn_Player").AddComponent<Spawn_Player>();
			Overlay_Function<Player_Energy_Meter>(true);
			Overlay_Function<Player_Turbo_Meter>(true);
			Overlay_Function<New_Record_Text>(true);
			// The game-over text is the one overlay of this scene that starts hidden.
			Overlay_Function<Game_Over_Text>(false);
			Overlay_Function<Lightning>(true);
			Text_Function<Player_Time_Counter>();
			Text_Function<Player_Time_Record>();
		});
		// Each prefab is kept under the path Resources.Load is given, and its object is named
		// after the path's last segment, so "Player_PreFabs/Player" gives "Player".
		Engine_Host.Register_Prefab_Function("Player_PreFabs/Player", Player_Function);
		Prey_Function<Space_Seal, Space_Seal_Collider>("Space_Seal");
		Prey_Function<Space_Penguin, Space_Penguin_Collider>("Space_Penguin");
		Engine_Host.Register_Prefab_Function("Asteroid_PreFabs/Asteroid", () =>
		{
			GameObject Asteroid_Object = Tagged_Function("Asteroid", "Asteroid");
			Asteroid_Object.AddComponent<SphereCollider>();
			Asteroid_Object.AddComponent<Asteroid>();
			Asteroid_Object.AddComponent<Cull_Object>();
			Asteroid_Object.AddComponent<Instance_ID_Generator>();
			Child_Function(Asteroid_Object, "Asteroid_Mesh", new Vector3(0, 0, 0)).AddComponent<Asteroid_Mesh>();
			return Asteroid_Object;
		});
		Engine_Host.Register_Prefab_Function("Asteroid_PreFabs/Asteroid_Debris", () =>
		{
			GameObject Debris = Tagged_Function("Asteroid_Debris", "Asteroid");
			Debris.AddComponent<Asteroid_Debris>();
			Debris.AddComponent<Cull_Object>();
			for (int Fragment = 0; Fragment < 4; Fragment++)
			{
				GameObject Empty = Child_Function(Debris, "Asteroid_Fragment_Empty", new Vector3(0, 0, 0));
				// Each of the four fragment pivots is tilted ±30 degrees, one for each pair of
				// signs: fragment 0 gets (-30, -30), 1 gets (-30, 30), 2 gets (30, -30) and 3 gets
				// (30, 30).
				Empty.transform.localEulerAngles = new Vector3(Fragment < 2 ? -30 : 30, Fragment % 2 == 0 ? -30 : 30, 0);
				Empty.AddComponent<Asteroid_Fragment_Empties>();
				Child_Function(Empty, "Asteroid_Fragment", new Vector3(0, 0, 0)).AddComponent<Asteroid_Fragments>();
			}
			return Debris;
		});
		Engine_Host.Register_Prefab_Function("Player_PreFabs/Missile", () =>
		{
			GameObject Missile = new GameObject("Missile");
			Missile.AddComponent<SphereCollider>().radius = 1.5f;
			Missile.AddComponent<Player_Projectile>();
			Missile.AddComponent<Cull_Object>();
			return Missile;
		});
		Engine_Host.Register_Prefab_Function("FX_PreFabs/Blast_Flare", () =>
		{
			GameObject Flare = new GameObject("Blast_Flare");
			Flare.AddComponent<Renderer>();
			Flare.AddComponent<Blast_Flare>();
			Flare.AddComponent<Cull_Object>();
			return Flare;
		});
		// Only these two texture paths are registered; Resources.Load returns null for any other
		// path.
		Engine_Host.Register_Asset_Function("Textures/Space_Shark_Texture", new Texture { name = "Space_Shark_Texture" });
		Engine_Host.Register_Asset_Function("Textures/Space_Shark_Turbo_Mode_Texture", new Texture { name = "Space_Shark_Turbo_Mode_Texture" });
	}

	//In both scenes: their Awake keeps the first of each and destroys later copies
	static void Shared_Objects_Function()
	{
		GameObject Audio_Object = new GameObject("Audio_Controller");
		Audio_Object.AddComponent<AudioSource>();
		Audio_Controller Controller = Audio_Object.AddComponent<Audio_Controller>();
		// Every public AudioClip field on Audio_Controller gets a blank clip named after the
		// field, which is the name the Sounds line prints.
		foreach (FieldInfo Clip in typeof(Audio_Controller).GetFields().Where(Field => Field.FieldType == typeof(AudioClip)))
		{
			Clip.SetValue(Controller, new AudioClip { name = Clip.Name });
		}
		new GameObject("Settings").AddComponent<Settings>();
		new GameObject("Save_Load_Statistics").AddComponent<Save_Load_Statistics>();
		new GameObject("Game_State").AddComponent<Game_State>();
		new GameObject("GUI_Buttons").AddComponent<GUI_Buttons>();
		Overlay_Function<Target_Icon>(false);
	}

	//An overlay's texture is shown from the start or waits for its script to show it
	static void Overlay_Function<T>(bool Shown) where T : MonoBehaviour, new()
	{
		// The object takes the script type's name. Overlay_Text_Function relies on these names,
		// such as Target_Icon and the two that end in Meter.
		GameObject Overlay = new GameObject(typeof(T).Name);
		Overlay.AddComponent<GUITexture>().enabled = Shown;
		Overlay.AddComponent<T>();
	}

	static void Text_Function<T>() where T : MonoBehaviour, new()
	{
		GameObject Text = new GameObject(typeof(T).Name);
		Text.AddComponent<GUIText>();
		Text.AddComponent<T>();
	}

	static GameObject Tagged_Function(string Name, string Tag)
	{
		GameObject Tagged = new GameObject(Name);
		Tagged.tag = Tag;
		return Tagged;
	}

	static GameObject Child_Function(GameObject Parent, string Name, Vector3 Local_Position)
	{
		GameObject Child = new GameObject(Name);
		// The parent is set before the local position, so the position is taken in the parent's
		// space.
		Child.transform.parent = Parent.transform;
		Child.transform.localPosition = Local_Position;
		return Child;
	}

	static GameObject Player_Function()
	{
		GameObject Player = Tagged_Function("Player", "Player");
		Player.AddComponent<SphereCollider>().radius = 0.75f;
		Player.AddComponent<Player_Statistics>();
		Player.AddComponent<Player_Controls>();
		Player.AddComponent<Rotation_Constraints>();
		Player.AddComponent<Reset_Player_Coordinates>();
		Player.AddComponent<Cull_Sphere>();
		GameObject Model = Child_Function(Player, "Space_Shark", new Vector3(0, 0, 0));
		Model.AddComponent<Renderer>();
		Model.AddComponent<Animation>();
		Model.AddComponent<Shark_Rotation_Pivot>();
		Model.AddComponent<Player_Animation>();
		Model.AddComponent<Player_Texture_Toggle>();
		//Turned round for the intro's sweep; the camera rises from the shark's height behind it
		GameObject Camera_Pivot = Child_Function(Player, "Camera_Pivot_Point", new Vector3(0, 0, 0));
		Camera_Pivot.transform.localEulerAngles = new Vector3(0, 180, 0);
		Camera_Pivot.AddComponent<Camera_Pivot_Point>();
		// Under the pivot turned 180 degrees, local (0, 0, -2) puts the camera two units ahead of
		// the shark along its z axis, facing back at it.
		GameObject Camera_Object = Child_Function(Camera_Pivot, "Main_Camera", new Vector3(0, 0, -2));
		Camera_Object.tag = "MainCamera";
		Camera_Object.AddComponent<Camera>();
		Camera_Object.AddComponent<Player_Camera>();
		// Projectiles start one unit ahead of the shark.
		Child_Function(Player, "Player_Projectile_Point", new Vector3(0, 0, 1)).AddComponent<Player_Projectile_Point>();
		GameObject Prey_Pivot = Child_Function(Player, "Prey_Spawn_Point_Pivot", new Vector3(0, 0, 0));
		Prey_Pivot.AddComponent<Prey_Spawn_Point_Pivot>();
		// Prey appear 30 units ahead and 10 to the side of their pivot, and turn with it.
		Child_Function(Prey_Pivot, "Prey_Spawn_Point", new Vector3(10, 0, 30)).AddComponent<Spawn_Prey>();
		GameObject Asteroid_Pivot = Child_Function(Player, "Asteroid_Spawn_Point_Pivot", new Vector3(0, 0, 0));
		Asteroid_Pivot.AddComponent<Asteroid_Spawn_Point_Pivot>();
		GameObject Asteroid_Point = Child_Function(Asteroid_Pivot, "Asteroid_Spawn_Point", new Vector3(0, 0, 50));
		// Asteroids spawn 50 units ahead, with the spawn point turned to face back toward the
		// shark.
		Asteroid_Point.transform.localEulerAngles = new Vector3(0, 180, 0);
		Asteroid_Point.AddComponent<Spawn_Asteroid>();
		Child_Function(Player, "Sky_Sphere", new Vector3(0, 0, 0)).AddComponent<Sky_Sphere>();
		return Player;
	}

	static void Prey_Function<T_Prey, T_Collider>(string Name) where T_Prey : MonoBehaviour, new() where T_Collider : MonoBehaviour, new()
	{
		Engine_Host.Register_Prefab_Function("Prey_PreFabs/" + Name, () =>
		{
			GameObject Prey = Tagged_Function(Name, Name);
			Prey.AddComponent<T_Prey>();
			Prey.AddComponent<Cull_Object>();
			Prey.AddComponent<Instance_ID_Generator>();
			GameObject Prey_Collider = Child_Function(Prey, Name + "_Collider", new Vector3(0, 0, 0));
			// The sphere collider and the collider script sit on the child, so OnTriggerEnter
			// reaches T_Collider on the child, not T_Prey on the root.
			Prey_Collider.tag = Name + "_Collider";
			Prey_Collider.AddComponent<SphereCollider>();
			Prey_Collider.AddComponent<T_Collider>();
			return Prey;
		});
	}
}
