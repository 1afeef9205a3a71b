/*
 * Serializable progress record; the constructor creates the three lists empty so that
 * SaveFile.CheckGameFile can append one entry per level.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

[Serializable]
public class SaveObject
{
	
	public List<LevelScore> Scores; 
	public List<bool> TwitterShared;
	public List<bool> FacebookShared;
	
	public int LineStock;
	public int PowerUpSlowMotion;
	public int PowerUpFreeze;
	public int PowerupEnlarge;
	
	public SaveObject()
	{
		Scores = new List<LevelScore>();
		TwitterShared = new List<bool>();
		FacebookShared = new List<bool>();
	}
}
