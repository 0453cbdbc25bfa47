/*
 * Keeps a best-time record in a persistent object and stores it as a single raw float in
 * Statistics_File.dat under the persistent data path. Awake loads the stored value before the
 * singleton check. Saving keeps the larger of the record and Player_Statistics.Player_Time, then
 * overwrites the file.
 */
using UnityEngine;
using System.IO;

[System.Serializable]
public class Save_Statistics
{
	public float Time_Record;
}

public class Save_Load_Statistics : MonoBehaviour
{
	public float Time_Record;
	[System.NonSerialized] public static Save_Load_Statistics Save_Load_Statistics_Instance;

	//***** Save Player Statistics to file *****
	
	public void Save_Statistics_Function()
	{
		Save_Statistics Statistics_Data = new Save_Statistics();
		FileStream Statistics_File = File.Create(Application.persistentDataPath + "/Statistics_File.dat");
		BinaryWriter writer = new BinaryWriter(Statistics_File);

		// Only a longer time replaces the record, but the file is rewritten either way: with a
		// record of 40 and a time of 35, 40 is written again.
		if(Player_Statistics.Player_Time > Time_Record) Time_Record = Player_Statistics.Player_Time;

		Statistics_Data.Time_Record = Time_Record;

		writer.Write(Statistics_Data.Time_Record);
		writer.Flush();
		Statistics_File.Close();
	}

	//***** Load Player Statistics from file *****

	public void Load_Statistics_Function()
	{
		if(File.Exists(Application.persistentDataPath + "/Statistics_File.dat"))
		{
			// This reads back exactly the one float the save writes; the file has no header, so
			// both sides must keep that layout.
			FileStream Statistics_File = File.Open(Application.persistentDataPath + "/Statistics_File.dat", FileMode.Open);
			BinaryReader reader = new BinaryReader(Statistics_File);
			Save_Statistics Statistics_Data = new Save_Statistics();
			Statistics_Data.Time_Record = reader.ReadSingle();
			Statistics_File.Close();
			Time_Record = Statistics_Data.Time_Record;
		}
	}

	void Awake()
	{
		Load_Statistics_Function();
		Construct_Save_Load_Statistics_Function();
	}

	public void Construct_Save_Load_Statistics_Function()
	{
		if(Save_Load_Statistics_Instance == null)
		{
			DontDestroyOnLoad(gameObject);
			Save_Load_Statistics_Instance = this;
		}
		else if(Save_Load_Statistics_Instance != this) Destroy(gameObject);
	}
}
