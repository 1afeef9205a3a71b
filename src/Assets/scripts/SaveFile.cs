/*
 * Singleton that loads, pads and writes the player's progress as a BinaryFormatter file under
 * persistentDataPath. CheckGameFile must run before SaveObj is used: it reads the file or builds
 * fresh data, and it grows the score list and the two bool lists together, so one index means one
 * level in each. SaveGameFile writes SaveObj back, and ReadObj reads through SaveObjectBinder so
 * that only listed types are rebuilt.
 */
using UnityEngine;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections.Generic;

public class SaveFile 
{

	private string fileName;
	
	private static SaveFile m_instance;
	
	public SaveObject SaveObj;
	
	private SaveFile()
	{
		fileName = Application.persistentDataPath + "/scores1.pen";
	}
	
	public static SaveFile GetInstance()
	{
		if (m_instance == null)
		{
			m_instance = new SaveFile();
		}
		return m_instance;
	}
	
	public void CheckGameFile(int ScenesCount)//Creates the file
	{
		if  (IsFileExists())
		{
			SaveObj = ReadObj();
			// Lists only grow: a save with more entries than ScenesCount keeps them all, and the
			// file is rewritten only when padding was added.
			if (SaveObj.Scores.Count < ScenesCount)
			{
				int diff = ScenesCount - SaveObj.Scores.Count;
				for (int i = 0; i < diff; i++)//foreach added level
				{
					SaveObj.Scores.Add(LevelScore.locked);
					SaveObj.TwitterShared.Add(false);
					SaveObj.FacebookShared.Add(false);
				}
				SaveGameFile();
			}
		}
		else
		{
			SaveObj = new SaveObject();
			for (int i = 0; i < ScenesCount; i++)
			{
				SaveObj.Scores.Add(LevelScore.locked);
				SaveObj.TwitterShared.Add(false);
				SaveObj.FacebookShared.Add(false);
			}
			// A new save starts with this stock and only the first level unlocked, so ScenesCount
			// must be at least 1.
			SaveObj.LineStock = 100;
			SaveObj.PowerUpFreeze = 1;
			SaveObj.PowerupEnlarge = 1;
			SaveObj.PowerUpSlowMotion = 1;
			GetInstance().SaveObj.Scores[0] = LevelScore.none;
			SaveGameFile();
		}

	}
	
	public void SaveGameFile()
	{
		
		BinaryFormatter bf = new BinaryFormatter();
		FileStream fs;
		
		if (File.Exists(fileName))
		{
			fs = File.OpenWrite(fileName);
		}
		else
		{
			fs = File.Create(fileName);
		}
		
		using (fs)
		{
			bf.Serialize(fs, SaveObj);
		}
	}
	
	public void DeleteFile()
	{
		if (File.Exists(fileName))
		{
			File.Delete(fileName);
		}
	}
	
	private SaveObject ReadObj()
	{
		BinaryFormatter bf = new BinaryFormatter();
		bf.Binder = new SaveObjectBinder();
		using (FileStream fs = File.OpenRead(fileName))
		{
			return (SaveObject)bf.Deserialize(fs);
		}
	}
	
	private bool IsFileExists()
	{
		return File.Exists(fileName);
	}

	//only lets the types of the save file be read back
	private sealed class SaveObjectBinder : SerializationBinder
	{
		private static readonly System.Type[] allowedTypes = new System.Type[]
		{
			typeof(SaveObject),
			typeof(LevelScore),
			typeof(LevelScore[]),
			typeof(List<LevelScore>),
			typeof(bool[]),
			typeof(List<bool>)
		};

		public override System.Type BindToType(string assemblyName, string typeName)
		{
			System.Type type = System.Type.GetType(typeName + ", " + assemblyName);
			// A type that fails to resolve or is not listed stops the read with
			// SerializationException, which passes out of ReadObj and CheckGameFile.
			if (type != null && System.Array.IndexOf(allowedTypes, type) >= 0)
			{
				return type;
			}
			throw new SerializationException("Unexpected type in save file: " + typeName);
		}
	}
}
