/*
 * Loads the auto-pause flag and a target offset orientation from PlayerPrefs into statics, caps
 * the frame rate, and keeps one instance across scenes. On a first run, Initialize_Settings is
 * still unset, so defaults are written and reloaded. The cycle methods wrap out-of-range values
 * back to the first option: Auto_Pause to 0–1, orientation to 1–3.
 */
using UnityEngine;

public class Settings : MonoBehaviour
{
	[System.NonSerialized] public static Settings Settings_Instance;
	[System.NonSerialized] public static int Auto_Pause;
	public int Frame_Rate = 60;
	[System.NonSerialized] public static int Target_Offset_Orientation = 1;

	public int Initialize_Settings;

	void Awake()
	{
		Frame_Rate_Function();
		Load_Settings_Function();
		Construct_Settings_Function();
		Initialize_Settings_Function();
	}

	public void Frame_Rate_Function()
	{
		Application.targetFrameRate = Frame_Rate;
	}

	public void Save_Settings_Function()
	{
		PlayerPrefs.SetInt("Auto_Pause",Auto_Pause);
		PlayerPrefs.SetInt("Target_Offset_Orientation", Target_Offset_Orientation);
		PlayerPrefs.Save();
	}

	public void Load_Settings_Function()
	{
		// GetInt returns 0 for a missing key, so Target_Offset_Orientation reads 0 until the
		// first-run defaults set it to 1.
		Auto_Pause = PlayerPrefs.GetInt("Auto_Pause");
		Initialize_Settings = PlayerPrefs.GetInt("Initialize_Settings");
		Target_Offset_Orientation = PlayerPrefs.GetInt("Target_Offset_Orientation");
	}

	public void Construct_Settings_Function()
	{
		if(Settings_Instance == null)
		{
			DontDestroyOnLoad(gameObject);
			Settings_Instance = this;
		}
		else if(Settings_Instance != this) Destroy(gameObject);
	}

	public void Initialize_Settings_Function()
	{
		if(Initialize_Settings == 0)
		{
			PlayerPrefs.SetInt("Auto_Pause",0);
			PlayerPrefs.SetInt("Initialize_Settings",1);
			PlayerPrefs.SetInt("Target_Offset_Orientation",1);
			PlayerPrefs.Save();
			Load_Settings_Function();
		}
	}

	public void Cycle_Auto_Pause_Function()
	{
		if(Auto_Pause < 0) Auto_Pause = 0;
		if(Auto_Pause > 1) Auto_Pause = 0;
	}

	public void Cycle_Target_Offset_Orientation_Function()
	{
		if(Target_Offset_Orientation < 1)
			Target_Offset_Orientation = 1;
		if(Target_Offset_Orientation > 3)
			Target_Offset_Orientation = 1;
	}
}
