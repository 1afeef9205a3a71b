/*
 * Process-wide singleton that carries choices between scenes: the game language, the next level to
 * play by id or as a loaded Level, whether it is Legacy or Serialized, and the last run's score.
 */
using UnityEngine;

public class PlayData
{
	private static PlayData m_instance;

	public enum Lang
	{
		en,
		de,
		es,
		it,
		fr
	}

	public ScoreContainer LastScore;

	public Lang GameLanguage;

	public enum LevelType
	{
		Legacy, // Levels 1-14
		Serialized // Levels saved as files
	}

	public int nextLevelId = -1;

	public Level nextLevel = null;

	public LevelType nextLevelType = LevelType.Legacy;

	
	private PlayData()
	{
		nextLevelId = -1;
		nextLevel = null;
		nextLevelType = LevelType.Legacy;
		GameLanguage = PlayData.Lang.en;
	}

	public static PlayData GetInstance()
	{
		if (m_instance == null)
		{
			m_instance = new PlayData();
		}
		return m_instance;
	}
}
