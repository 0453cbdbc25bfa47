/*
 * xUnit tests that drive the game through scripted input (mouse, key, click and wait commands
 * passed to Run) and then check static state on the camera, controls and statistics, the sounds
 * played, the scene objects and the files written under Data_Path. Each test calls Play first,
 * before any Run call or scene lookup, so every check starts from a fresh game.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class Rules_Test : Game_Test
{
	[Fact]
	public void Aim_Setting_Shifts_The_Target_And_Cycles_Back_From_Left_Handed_To_Right_Handed()
	{
		Play();
		Run("mouse 400 100", "key Escape");
		// The three aim settings put the cursor 144 pixels apart (256, 400, 544) from the same
		// mouse position, and Left Handed brings it back to 256.
		Assert.Equal(256, Player_Camera.Cursor_X);
		Run("click Right Handed", "wait 0.02");
		Assert.Equal(400, Player_Camera.Cursor_X);
		Run("click Centered", "wait 0.02");
		Assert.Equal(544, Player_Camera.Cursor_X);
		Run("click Left Handed", "wait 0.02");
		Assert.Equal(256, Player_Camera.Cursor_X);
		Assert.Equal(244, Player_Camera.Cursor_Y);
		// Choosing Left Handed must also be saved as Target_Offset_Orientation=1 in
		// PlayerPrefs.txt.
		Assert.Contains("Target_Offset_Orientation=1", File.ReadAllLines(Path.Combine(Data_Path, "PlayerPrefs.txt")));
	}

	[Fact]
	public void Record_Is_Only_Beaten_By_A_Longer_Time()
	{
		Play();
		Run("wait 2");
		Assert.False(Player_Statistics.New_Record);
		// The second session waits 5.5 seconds before saving, and both checks below expect the
		// record to still be between 2 and 2.2.
		Run("key Escape", "click Save and Quit", "click Yes", "wait 0.1", "click Play", "wait 5.5", "key Escape", "click Save and Quit", "click Yes");
		Assert.InRange(Save_Load_Statistics.Save_Load_Statistics_Instance.Time_Record, 2, 2.2f);
		// The record is read as a float from the first four bytes of Statistics_File.dat.
		Assert.InRange(BitConverter.ToSingle(File.ReadAllBytes(Path.Combine(Data_Path, "Statistics_File.dat"))), 2, 2.2f);
	}

	[Fact]
	public void Energy_Stays_At_Its_Maximum_When_Prey_Is_Eaten_At_Full_Energy()
	{
		Play();
		Tagged("Space_Seal")[0].transform.position = Shark.position;
		Run("wait 0.05");
		Assert.Contains("Bite_Sound", Sounds());
		// The range allows a small drain during the 0.05-second wait.
		Assert.InRange(Player_Statistics.Player_Energy, 99900, 100000);
	}

	[Fact]
	public void An_Asteroid_Shatters_On_A_Seal_And_Only_The_Shark_Loses_Energy_To_It()
	{
		Play();
		GameObject Seal = Tagged("Space_Seal")[0];
		GameObject Asteroid_Object = Rock();
		// Energy is read before the collision so that the drain from it can be bounded at 100.
		int Energy = Player_Statistics.Player_Energy;
		Asteroid_Object.transform.position = Seal.transform.position;
		Run("wait 0.05");
		// Unity's == treats a destroyed object as null.
		Assert.True(Asteroid_Object == null);
		Assert.False(Seal == null);
		Assert.Contains("Asteroid_Shatter_Sound", Sounds());
		Assert.InRange(Energy - Player_Statistics.Player_Energy, 0, 100);
	}

	[Fact]
	public void Aiming_At_Prey_Speeds_The_Shark_Widens_The_View_And_Speeds_Its_Swim()
	{
		Play();
		GameObject Seal = Tagged("Space_Seal")[0];
		// The seal is put back on the aim before each of 30 frames, about 0.6 seconds in all, so
		// that speed and field of view have time to settle inside the ranges below.
		for (int Frame = 0; Frame < 30; Frame++)
		{
			Place_On_Aim(Seal, 15);
			Run("wait 0.02");
		}
		Assert.True(Player_Camera.Prey_Detected);
		Assert.InRange(Player_Controls.Player_Velocity, 24, 26);
		Assert.InRange(Camera.main.fieldOfView, 63, 65);
		Assert.Equal(2, Component_Of<Animation>(Named("Space_Shark"))["Space_Shark_Armature|Shark_Swim"].speed);
		// Moving the seal 500 units above the shark takes it off the aim.
		Seal.transform.position = Shark.position + new Vector3(0, 500, 0);
		Run("wait 0.1");
		Assert.False(Player_Camera.Prey_Detected);
		Assert.True(Player_Controls.Player_Velocity < 24);
		Assert.Equal(1, Component_Of<Animation>(Named("Space_Shark"))["Space_Shark_Armature|Shark_Swim"].speed);
	}

	[Fact]
	public void Aiming_At_An_Asteroid_Out_Of_Turbo_Mode_Fires_Nothing()
	{
		Play();
		for (int Frame = 0; Frame < 2; Frame++)
		{
			Place_On_Aim(Tagged("Space_Seal")[0], 15);
			Run("wait 0.02");
		}
		Assert.Equal(Color.red, Overlay("Target_Icon").color);
		for (int Frame = 0; Frame < 2; Frame++)
		{
			Place_On_Aim(Tagged("Space_Seal")[0], 15);
			// The asteroid goes on the aim at 10 while the seal stays at 15.
			Place_On_Aim(Rock(), 10);
			Run("wait 0.02");
		}
		Assert.True(Player_Camera.Asteroid_Detected);
		Assert.DoesNotContain(Engine_Host.Objects, Each => Each.name == "Missile");
		Assert.Equal(Color.white, Overlay("Target_Icon").color);
	}

	[Fact]
	public void Seal_Swerves_Away_Only_When_Something_Is_Ahead()
	{
		Play();
		Transform Seal = Tagged("Space_Seal")[0].transform;
		Quaternion Heading = Seal.rotation;
		Run("wait 0.02");
		// With nothing ahead, one frame must leave the rotation exactly unchanged.
		Assert.Equal(Heading, Seal.rotation);
		Rock().transform.position = Seal.position + Seal.forward * 10;
		Run("wait 0.02");
		Assert.NotEqual(Heading, Seal.rotation);
	}

	[Fact]
	public void Far_Shark_Stays_Put_While_Something_Spawned_Is_Left()
	{
		Play();
		// The shark starts just past z = 1000, with the seal 19 units beyond it.
		Shark.position = new Vector3(0, 0, 1001);
		Tagged("Space_Seal")[0].transform.position = new Vector3(0, 0, 1020);
		Run("wait 0.1");
		Assert.True(Shark.position.z > 1000);
	}
}
