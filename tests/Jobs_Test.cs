using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Jobs_Test : Game_Test
{
	[Fact]
	public void Main_Menu_Shows_The_Splash_Then_Lightning_And_Buttons()
	{
		Run("wait 5.9");
		Assert.True(Overlay("Splash_Screen_Timer").enabled);
		Assert.False(Screen.showCursor);
		Assert.Empty(Buttons());
		Run("wait 0.2");
		Assert.False(Overlay("Splash_Screen_Timer").enabled);
		Assert.True(Overlay("Main_Menu_Lightning").enabled);
		// Sounds_Played is never cleared between frames, so this is the only sound since the
		// start.
		Assert.Equal(new[] { "Thunder_Sound" }, Sounds());
		// Buttons_Drawn is cleared before each OnGUI pass, so this is the draw order of the last
		// pass.
		Assert.Equal(new[] { "Play", "Buy Ad Free Version", "Quit" }, Buttons());
		Assert.True(Screen.showCursor);
		Run("wait 1");
		Assert.False(Overlay("Main_Menu_Lightning").enabled);
	}

	[Fact]
	public void Menu_Buttons_Open_The_Store_Quit_And_Play()
	{
		Run("wait 6.1", "click Buy Ad Free Version");
		Assert.Equal("https://play.google.com/store/apps/details?id=com.MiraLia.Space_Shark", Engine_Host.URLs_Opened.Single());
		Run("click Quit");
		Assert.True(Engine_Host.Quit_Called);
		Run("click Play");
		Assert.Equal("Game", Application.loadedLevelName);
		// All three clicks play the button sound, including Quit, which only sets Quit_Called
		// here.
		Assert.Equal(3, Sounds().Count(Sound => Sound == "Button_Sound"));
	}

	[Fact]
	public void New_Game_Spawns_The_Shark_And_Sweeps_The_Camera_Before_Play_Starts()
	{
		Run("wait 6.1", "click Play", "wait 4.9");
		Transform Camera_Transform = Camera.main.transform;
		Assert.Single(Tagged("Player"));
		Assert.True(Game_State.Intro);
		// Between 4.9 and 5.1 seconds after Play, the camera's parent has turned only a few
		// degrees of its sweep.
		Assert.InRange(Camera_Transform.parent.localEulerAngles.y, 1, 10);
		Assert.InRange(Camera_Transform.localPosition.y, 0.9f, 1);
		Assert.Equal(0, Player_Statistics.Player_Time);
		Assert.Empty(Tagged("Space_Seal").Concat(Tagged("Asteroid")));
		Run("wait 0.2");
		Assert.False(Game_State.Intro);
		Assert.True(Player_Statistics.Player_Time > 0);
		Assert.Single(Tagged("Space_Seal"));
		Assert.Equal(new Vector3(0, 1, -2), Camera_Transform.localPosition);
	}

	[Fact]
	public void Shark_Turns_Toward_The_Aim_And_Swims_On_With_Its_Pitch_Limited_And_No_Roll()
	{
		Play();
		// Mouse coordinates are screen pixels with the origin at the bottom left.
		Run("mouse 800 96", "wait 1");
		Assert.InRange(Shark.eulerAngles.y, 10, 90);
		Run("mouse 544 336", "wait 4");
		Assert.Equal(300, Shark.eulerAngles.x, 2);
		// Wraps the roll angle so that values near 0 and near 360 both pass; for example, 359.95
		// gives (359.95 + 180) % 360 = 179.95.
		Assert.InRange((Shark.eulerAngles.z + 180) % 360, 179.9f, 180.1f);
		Vector3 Start = Shark.position;
		Run("wait 0.02");
		// One 0.02 second step covering 0.3 to 0.4 units means a speed of 15 to 20 units a second.
		Assert.InRange(Vector3.Distance(Start, Shark.position), 0.3f, 0.4f);
		Assert.InRange(Named("Sky_Sphere").transform.forward.z, 0.99f, 1);
	}

	[Fact]
	public void A_Seal_Spawns_Each_Second_Around_The_Shark_And_A_Penguin_Every_Twentieth_Time()
	{
		Run("wait 6.1", "click Play", "wait 5.02");
		Assert.Equal(1, Spawn_Prey.Space_Seal_Counter);
		Assert.InRange(Vector3.Distance(Tagged("Space_Seal")[0].transform.position, Shark.position), 31, 33);
		Run("wait 0.95");
		Assert.Equal(1, Spawn_Prey.Space_Seal_Counter);
		Run("wait 0.1");
		Assert.Equal(2, Spawn_Prey.Space_Seal_Counter);
		// While paused, timeScale is 0, so deltaTime is 0 and the spawn clock stands still; the
		// counter is unchanged after 2 seconds.
		Run("key Escape", "wait 2", "key Escape");
		Assert.Equal(2, Spawn_Prey.Space_Seal_Counter);
		Run("wait 18.7");
		Assert.Single(Tagged("Space_Penguin"));
		// The 20th spawn comes about 18.7 seconds later, and the next penguin 20 spawns after
		// that, each with one quack.
		Assert.Single(Sounds(), Sound => Sound == "Penguin_Quack_Sound");
		Run("wait 20.3");
		Assert.Single(Tagged("Space_Penguin"));
		Assert.Equal(2, Sounds().Count(Sound => Sound == "Penguin_Quack_Sound"));
	}

	[Fact]
	public void Eating_A_Seal_Gives_Energy_And_A_Penguin_Energy_Turbo_And_Lightning()
	{
		Play();
		Run("wait 15");
		GameObject Seal = Tagged("Space_Seal")[0];
		// The seal's child collider radius is 8% of its distance to the shark; at 30 units, for
		// example, that is a radius of 2.4.
		Assert.Equal(Vector3.Distance(Seal.transform.position, Shark.position) * 0.08f, Component_Of<SphereCollider>(Engine_Host.Objects.First(Each => Each.transform.parent == Seal.transform)).radius, 0.1f);
		int Energy = Player_Statistics.Player_Energy;
		int Seals = Spawn_Prey.Space_Seal_Counter;
		Seal.transform.position = Shark.position;
		Run("wait 0.05");
		// The overloaded == becomes true once the eaten seal is removed at the end of the frame.
		Assert.True(Seal == null);
		Assert.Equal(Seals - 1, Spawn_Prey.Space_Seal_Counter);
		// The range leaves room for the per-step energy drain during the 0.05 second wait.
		Assert.InRange(Player_Statistics.Player_Energy - Energy, 9900, 10000);
		Assert.Contains("Bite_Sound", Sounds());
		Run("wait 16");
		Energy = Player_Statistics.Player_Energy;
		Eat_Penguin();
		Assert.InRange(Player_Statistics.Player_Energy - Energy, 18900, 20000);
		Assert.InRange(Player_Statistics.Player_Turbo_Meter, 24900, 25000);
		Assert.True(Overlay("Lightning").enabled);
		Assert.Contains("Thunder_Sound", Sounds());
		Run("wait 1");
		Assert.False(Overlay("Lightning").enabled);
	}

	[Fact]
	public void Asteroids_Spawn_Ahead_Spin_Fly_At_The_Shark_Hit_It_And_Shatter()
	{
		Run("wait 6.1", "click Play", "wait 5.02");
		GameObject Asteroid_Object = Rock();
		Assert.InRange(Asteroid_Object.transform.localScale.x, 1, 4);
		Vector3 Spin = Named("Asteroid_Mesh").transform.localEulerAngles;
		Run("wait 0.3");
		Assert.InRange(Vector3.Distance(Asteroid_Object.transform.position, Shark.position), 27, 35);
		Assert.NotEqual(Spin, Named("Asteroid_Mesh").transform.localEulerAngles);
		int Energy = Player_Statistics.Player_Energy;
		Asteroid_Object.transform.position = Shark.position;
		Run("wait 0.05");
		Assert.True(Asteroid_Object == null);
		// The hit costs about 4000 energy, plus the drain of the steps in the wait.
		Assert.InRange(Energy - Player_Statistics.Player_Energy, 4000, 4100);
		Assert.Contains("Asteroid_Shatter_Sound", Sounds());
		Assert.True(Vector3.Distance(Named("Asteroid_Debris").transform.position, Named("Asteroid_Fragment_Empty").transform.position) > 1);
		Run("wait 1.1");
		Assert.DoesNotContain(Tagged("Asteroid"), Each => Each.GetComponent(typeof(Asteroid)) != null);
		Run("wait 0.6");
		// Rock throws when no asteroid exists, so this call alone checks that a new one has
		// spawned.
		Rock();
	}

	[Fact]
	public void Turbo_Mode_Wears_Its_Texture_And_Fires_One_Homing_Missile_At_An_Aimed_Asteroid()
	{
		Play();
		Eat_Penguin();
		Run("wait 1");
		Assert.True(Player_Statistics.Player_Turbo_Mode);
		Assert.Equal("Space_Shark_Turbo_Mode_Texture", Component_Of<Renderer>(Named("Space_Shark")).material.mainTexture.name);
		Assert.Equal(20, Component_Of<Player_Controls>(Shark.gameObject).Acceleration_Rate);
		GameObject Asteroid_Object = Rock();
		Place_On_Aim(Asteroid_Object, 50);
		// Placed 50 units along the aim and facing the shark, so the turbo homing missile has a
		// target.
		Asteroid_Object.transform.LookAt(Shark.position);
		Run("wait 0.05");
		Assert.Single(Sounds(), Sound => Sound == "Missile_Launch_Sound");
		Assert.Single(Engine_Host.Objects, Each => Each.name == "Missile");
		Run("wait 1");
		Assert.True(Asteroid_Object == null);
		Assert.Contains("Explosion_Sound", Sounds());
		Transform Flare = Named("Blast_Flare").transform;
		float Scale = Flare.localScale.x;
		Run("wait 0.1");
		Assert.True(Flare.localScale.x > Scale);
		Assert.True(Component_Of<Renderer>(Flare.gameObject).material.color.a < 1);
		Run("wait 25");
		Assert.False(Player_Statistics.Player_Turbo_Mode);
		Assert.Equal("Space_Shark_Texture", Component_Of<Renderer>(Named("Space_Shark")).material.mainTexture.name);
	}

	[Fact]
	public void Clock_Counts_The_Level_Rises_After_A_Minute_And_Energy_Drains_To_Game_Over()
	{
		Play();
		Run("wait 59.8");
		Assert.Equal(1, Player_Statistics.Player_Level);
		Run("wait 0.3");
		Assert.Equal(2, Player_Statistics.Player_Level);
		foreach (GameObject Each in Tagged("Asteroid"))
		{
			// Lifted 500 units away so no collision adds to the drain measured next.
			Each.transform.position = Shark.position + new Vector3(0, 500, 0);
		}
		int Energy = Player_Statistics.Player_Energy;
		float Clock = Player_Statistics.Player_Time;
		Run("wait 0.1");
		// The drain is 40 energy per fixed step, and steps are counted from the clock's advance.
		// For example, 0.1 seconds is 5 steps, or 200 energy.
		Assert.Equal(40 * (int)Math.Round((Player_Statistics.Player_Time - Clock) / 0.02f), Energy - Player_Statistics.Player_Energy);
		// At 40 per 0.02 second step, a full 100000 energy lasts about 50 seconds, well inside the
		// wait.
		Run("wait 100");
		Assert.True(Game_State.Game_Over);
		Assert.Equal(0, Player_Statistics.Player_Energy);
		Assert.True(Overlay("Game_Over_Text").enabled);
		Clock = Player_Statistics.Player_Time;
		Run("wait 1");
		// After game over the clock no longer advances.
		Assert.Equal(Clock, Player_Statistics.Player_Time);
	}

	[Fact]
	public void HUD_Follows_Energy_Turbo_Time_Record_And_Aim()
	{
		Play();
		Run("mouse 500 100", "wait 0.5");
		// The energy meter's x runs from -0.5 at 0 energy to 0.5 at 100000.
		Assert.Equal(Player_Statistics.Player_Energy * 0.00001f - 0.5f, Overlay("Player_Energy_Meter").transform.position.x, 3);
		Assert.Equal(-0.125f, Overlay("Player_Turbo_Meter").transform.position.x, 3);
		Assert.StartsWith("Time\n00:00:", Component_Of<GUIText>(Named("Player_Time_Counter")).text);
		Assert.Equal("Record: 00:00:00", Component_Of<GUIText>(Named("Player_Time_Record")).text);
		GUITexture Icon = Overlay("Target_Icon");
		Assert.Equal(new Rect(331, 219, 50, 50), Icon.pixelInset);
		Assert.Equal(Color.white, Icon.color);
		Place_On_Aim(Tagged("Space_Seal")[0], 15);
		Run("wait 0.05");
		Assert.Equal(Color.red, Icon.color);
		Run("key Escape");
		Assert.False(Icon.enabled);
	}

	[Fact]
	public void Best_Time_Is_Saved_Loaded_On_The_Next_Start_And_Beaten()
	{
		Play();
		Run("wait 1", "key Escape", "click Save and Quit", "click Yes");
		float Record = Player_Statistics.Player_Time;
		// The file's first four bytes, read as a float, equal the time reached.
		Assert.Equal(Record, BitConverter.ToSingle(File.ReadAllBytes(Path.Combine(Data_Path, "Statistics_File.dat"))));
		Start_Again_Function();
		Play();
		Assert.StartsWith("Record: 00:01:", Component_Of<GUIText>(Named("Player_Time_Record")).text);
		Run("wait 1");
		Assert.False(Overlay("New_Record_Text").enabled);
		Run("wait 0.2");
		// The new run passes the roughly 1 second record between 1.0 and 1.2 seconds, which shows
		// the text and lightning and refills energy and turbo.
		Assert.True(Overlay("New_Record_Text").enabled);
		Assert.True(Overlay("Lightning").enabled);
		Assert.InRange(Player_Statistics.Player_Energy, 99000, 100000);
		Assert.InRange(Player_Statistics.Player_Turbo_Meter, 24000, 25000);
		Run("wait 2.5");
		Assert.False(Overlay("New_Record_Text").enabled);
	}

	[Fact]
	public void Escape_Pauses_And_The_Pause_Menu_Changes_Settings_Kept_For_The_Next_Start()
	{
		Play();
		Run("key Escape");
		float Clock = Player_Statistics.Player_Time;
		Run("wait 1");
		Assert.Equal(Clock, Player_Statistics.Player_Time);
		Assert.Equal(0, Time.timeScale);
		Assert.Equal(new[] { "Auto Pause: Off", "Right Handed", "Resume", "Save and Quit" }, Buttons());
		// Each click changes one setting and its label; the restart below shows orientation moved
		// from 1 to 2 and Auto_Pause set to 1.
		Run("click Auto Pause: Off", "click Right Handed");
		Assert.Equal(new[] { "Auto Pause: On", "Centered", "Resume", "Save and Quit" }, Buttons());
		Run("click Resume", "wait 0.1");
		Assert.True(Player_Statistics.Player_Time > Clock);
		// A second Escape resumes the game.
		Run("key Escape", "key Escape");
		Assert.False(Game_State.Paused);
		Start_Again_Function();
		Assert.Equal(1, Settings.Auto_Pause);
		Assert.Equal(2, Settings.Target_Offset_Orientation);
	}

	[Fact]
	public void Auto_Pause_Pauses_After_25_Frames_Without_A_Touch()
	{
		Play();
		Run("key Escape", "click Auto Pause: Off", "click Resume", "touch", "wait 1");
		Assert.False(Game_State.Paused);
		// 25 frames at 60 frames a second is about 0.417 seconds, which falls between 0.38 and
		// 0.43.
		Run("release", "wait 0.38");
		Assert.False(Game_State.Paused);
		Run("wait 0.05");
		Assert.True(Game_State.Paused);
	}

	[Fact]
	public void Game_Over_Menu_Retries_Or_Asks_Before_Quitting_And_The_Shared_Objects_Live_On()
	{
		Play();
		Audio_Controller Sound_Controller = Audio_Controller.Audio_Controller_Instance;
		// 101 seconds drains the energy to game over. Escape then does not pause the game.
		Run("wait 101", "key Escape");
		Assert.False(Game_State.Paused);
		Assert.Equal(new[] { "Save and Retry", "Save and Quit" }, Buttons());
		Run("click Save and Quit");
		Assert.Equal(new[] { "Yes", "No" }, Buttons());
		Run("click No");
		Assert.Equal(new[] { "Save and Retry", "Save and Quit" }, Buttons());
		Run("click Save and Retry");
		Assert.True(File.Exists(Path.Combine(Data_Path, "Statistics_File.dat")));
		Assert.True(Game_State.Intro && !Game_State.Game_Over);
		Assert.Equal(100000, Player_Statistics.Player_Energy);
		Run("wait 5.1", "key Escape", "click Save and Quit", "click Yes", "wait 0.1");
		Assert.Equal("Main_Menu", Application.loadedLevelName);
		Assert.Equal(new[] { "Play", "Buy Ad Free Version", "Quit" }, Buttons());
		// The audio controller survives the return to the main menu as the same instance.
		Assert.Same(Sound_Controller, Audio_Controller.Audio_Controller_Instance);
		foreach (string Name in new[] { "Audio_Controller", "Settings", "Save_Load_Statistics", "Game_State", "GUI_Buttons" })
		{
			// Each shared object exists exactly once, so the menu scene does not add a second copy
			// of one that was kept.
			Assert.Single(Engine_Host.Objects, Each => Each.name == Name);
		}
	}

	[Fact]
	public void Far_Objects_Are_Culled_And_The_Far_Shark_Is_Put_Back_At_The_Origin()
	{
		Play();
		GameObject Seal = Tagged("Space_Seal")[0];
		Seal.transform.rotation = Shark.rotation;
		// The seals at 59.5 and 61 units behind the shark put the cull distance between those two
		// values.
		Seal.transform.position = Shark.position - Shark.forward * 59.5f;
		Run("wait 0.02");
		Assert.False(Seal == null);
		Seal.transform.position = Shark.position - Shark.forward * 61;
		Run("wait 0.02");
		Assert.True(Seal == null);
		Assert.Equal(0, Spawn_Prey.Space_Seal_Counter);
		// The shark is moved past 1000 units along z; within 0.1 seconds it is back near the
		// origin, and the asteroids are cleared.
		Shark.position = new Vector3(0, 0, 1001);
		Run("wait 0.1");
		Assert.Equal(0, Spawn_Asteroid.Asteroid_Counter);
		Assert.InRange(Vector3.Distance(Shark.position, new Vector3(0, 0, 0)), 0, 5);
	}
}
