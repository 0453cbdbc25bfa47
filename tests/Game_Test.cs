/*
 * Shared base for the game's xUnit tests. Each instance gets its own temporary data folder, puts
 * back the static fields of the assemblies holding Game_State, Engine_Host and Space_Shark_Host,
 * and starts the game through Space_Shark_Host. Tests then drive frames and input only through
 * Run, which passes its command strings to Space_Shark_Host.Command_Function in order. They read
 * results from Engine_Host's object, button and sound lists and from the scripts' statics. Because
 * all of that state is static, parallel runs are turned off for the assembly.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

//Each test starts the game as a new start finds it, with its own persistentDataPath, through the host's scenes, prefabs and input
public class Game_Test : IDisposable
{
	/// <summary>
	/// A new GUID per instance, and xUnit makes a new instance for each test, so no two tests share
	/// saved settings or statistics.
	/// </summary>
	protected string Data_Path = Path.Combine(Path.GetTempPath(), "Space_Shark_Test_" + Guid.NewGuid());

	public Game_Test()
	{
		Start_Again_Function();
	}

	public void Dispose()
	{
		Directory.Delete(Data_Path, true);
	}

	//The scripts', the stand-in's and the host's static state as a new start finds it, read before any test runs
	static (FieldInfo Field, object Value)[] Fresh_State = new[] { typeof(Game_State), typeof(Engine_Host), typeof(Space_Shark_Host) }
		.SelectMany(Each => Each.Assembly.GetTypes()).Where(Each => !Each.ContainsGenericParameters && !Each.Name.Contains('<'))
		.SelectMany(Each => Each.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic)).Where(Field => !Field.IsLiteral)
		.Select(Field => (Field, Field.GetValue(null))).ToArray();

	/// <summary>
	/// Nulls, strings and value types are written back as captured, and any other reference is
	/// replaced by a new instance of its type. A List or Dictionary therefore comes back empty,
	/// such as Engine_Host.Objects or Assets. Any such type needs a public parameterless
	/// constructor or Activator.CreateInstance throws. A field captured as null, such as
	/// PlayerPrefs' dictionary, returns to null, which makes the next read load the file again.
	/// </summary>
	protected void Start_Again_Function()
	{
		foreach ((FieldInfo Field, object Value) in Fresh_State)
		{
			Field.SetValue(null, Value == null || Value is string || Value.GetType().IsValueType ? Value : Activator.CreateInstance(Value.GetType()));
		}
		Space_Shark_Host.Start_Function(Data_Path);
	}

	protected static void Run(params string[] Commands)
	{
		foreach (string Command in Commands)
		{
			Space_Shark_Host.Command_Function(Command);
		}
	}

	protected static string[] Buttons()
	{
		return Engine_Host.Buttons_Drawn.Select(Button => Button.Key).ToArray();
	}

	protected static string[] Sounds()
	{
		return Engine_Host.Sounds_Played.Select(Clip => Clip.name).ToArray();
	}

	/// <summary>
	/// The overloaded == treats only removed objects as null, so objects destroyed this frame but
	/// not yet removed are still returned.
	/// </summary>
	protected static GameObject[] Tagged(string Tag)
	{
		return Engine_Host.Objects.Where(Each => Each != null && Each.tag == Tag).ToArray();
	}

	protected static GameObject Named(string Name)
	{
		// Throws if no object has the name. With duplicates, the earliest created wins.
		return Engine_Host.Objects.First(Each => Each != null && Each.name == Name);
	}

	protected static T Component_Of<T>(GameObject Holder) where T : Component
	{
		return (T)Holder.GetComponent(typeof(T));
	}

	protected static GUITexture Overlay(string Name)
	{
		return Component_Of<GUITexture>(Named(Name));
	}

	protected static GameObject Rock()
	{
		// Skips objects tagged Asteroid that lack the Asteroid script, and throws when none is
		// left.
		return Tagged("Asteroid").First(Each => Each.GetComponent(typeof(Asteroid)) != null);
	}

	protected static void Place_On_Aim(GameObject Target, float Distance)
	{
		// The ray goes from the main camera through the cursor point that Player_Camera keeps, so
		// the target lands where the shark is aiming.
		Target.transform.position = Camera.main.ScreenPointToRay(new Vector2(Player_Camera.Cursor_X, Player_Camera.Cursor_Y)).GetPoint(Distance);
	}

	//The 20th spawn is a penguin; it is moved onto the shark
	protected static void Eat_Penguin()
	{
		// Setting the cycle number and then waiting 1 second lets the next spawn happen. The short
		// wait after the move gives fixed steps, where Engine_Host checks for new overlaps.
		Component_Of<Spawn_Prey>(Named("Prey_Spawn_Point")).Spawn_Cycle_Number = 19;
		Run("wait 1");
		Tagged("Space_Penguin")[0].transform.position = Shark.position;
		Run("wait 0.05");
	}

	protected static Transform Shark
	{
		// Throws when no object is tagged Player, for example before Play.
		get { return Tagged("Player")[0].transform; }
	}

	//Past the splash screen, Play, and past the intro
	protected static void Play()
	{
		// The splash ends near 6 seconds and the intro near 5 seconds after the click; Jobs_Test
		// brackets both times.
		Run("wait 6.1", "click Play", "wait 5.1");
	}
}

public class Settings_Test : Game_Test
{
	[Fact]
	public void First_Start_Writes_Default_Settings_That_A_Later_Start_Reads()
	{
		// Sorted, because PlayerPrefs.Save writes in dictionary order.
		Assert.Equal(new[] { "Auto_Pause=0", "Initialize_Settings=1", "Target_Offset_Orientation=1" }, File.ReadAllLines(Path.Combine(Data_Path, "PlayerPrefs.txt")).OrderBy(Line => Line));
		Assert.Equal(1, Settings.Target_Offset_Orientation);
		File.WriteAllLines(Path.Combine(Data_Path, "PlayerPrefs.txt"), new[] { "Auto_Pause=1", "Initialize_Settings=1", "Target_Offset_Orientation=3" });
		// The reset puts PlayerPrefs' cache back to null, so this start reads the file just
		// rewritten instead of the values kept in memory.
		Start_Again_Function();
		Assert.Equal(1, Settings.Auto_Pause);
		Assert.Equal(3, Settings.Target_Offset_Orientation);
		Assert.Equal(60, Application.targetFrameRate);
	}
}
