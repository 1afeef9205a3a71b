/*
 * Base for a playable level: a subclass's Run calls Init, builds walls, items, ball and target,
 * then calls Ready, which freezes time until a one-second timer lets SceneHandler restart it.
 * InputHandler turns a press and release into a counted player line, while SceneHandler watches
 * the ball for a target hit, an item hit or leaving the screen. A hit starts a particle effect and
 * a two-second timer whose callback only sets a flag that SceneHandler acts on. EndScene scores
 * the line count, keeps the best score in the save data or level file, and calls SceneChange.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Threading;

public abstract class PlayScene: SceneIF{

	/// <summary>
	/// World positions of the press and the release, with z forced to 0.
	/// </summary>
	protected Vector3 point1, point2;
	protected enum TouchState
	{
		Start = 0,
		Move = 1,
		End = 2	
	}
	
	protected TouchState CurrentTouchState = PlayScene.TouchState.End;
	
	
	
	/// <summary>
	/// True from an accepted press until its release or cancel; a release draws a line only while
	/// this is set.
	/// </summary>
	protected bool IsTouchDown = false;
	protected int usedLines = 0;
	protected enum EndState
	{
		Win = 0,
		lose = 1	
	}
	
	/// <summary>
	/// Defaults to lose, so leaving the screen scores none; only the target-hit path sets Win.
	/// </summary>
	protected EndState end = PlayScene.EndState.lose;
	
	protected bool startPlay = false; 
	protected bool HitEffect = false;
	protected int ScoreMultiplier = 1;
	protected enum HitEffectState
	{
		HitNone = 0,
		HitTarget,
		HitBomb
	}
	
	protected HitEffectState m_EffectState = PlayScene.HitEffectState.HitNone;
	protected DrawDescr targetDescr;
	
	protected int lineHealth = 4;
	
	protected GameObject ball;
	protected float csx = 1f, csy = 1f;
	protected System.Threading.Timer timer;
	
	
	
	
	public abstract override void Run(object obj = null);
	
	public PlayScene(Material p_Mat, PhysicsMaterial2D p_physMat, SceneIF.SceneChangeCallback p_SceneChange) : base(p_Mat, p_physMat, p_SceneChange)
	{
		InitLocals();
		targetDescr = new DrawDescr();
	}//ctor
	
	private void InitLocals()
	{
		startPlay = false;
		HitEffect = false;
		IsTouchDown = false;
		CurrentTouchState = PlayScene.TouchState.End;
		end = PlayScene.EndState.lose;
		lineHealth = 4;
		ScoreMultiplier = 1;
		usedLines = 0;
		m_EffectState = PlayScene.HitEffectState.HitNone;
	}//Init Locals
	
	public override void InputHandler()
	{
		if (syraniaLib.DKInput.GetTMCount() == 1 || IsTouchDown)
		{
			Vector3 touch = syraniaLib.DKInput.GetTMPosition();
			Vector3 v_w = Camera.main.ScreenToWorldPoint(touch);
			// Each GetCurrentTouchState call can advance the mouse state, but after the first call
			// in a frame the result is stable: Move stays Move while held and End stays End while
			// released.
			if (GetCurrentTouchState () == PlayScene.TouchState.Start)//First touch
			{
				// Only a press that du.IsPointInRect accepts for 0, 0, 1, 0.9 starts a line;
				// otherwise the state is forced to End, and with the mouse still held the next
				// frame turns it back into Start and tests again.
				if (du.IsPointInRect (touch, 0.0f, 0.0f, 1.0f, 0.9f))
				{
					IsTouchDown = true;
					point1 = v_w;
					point1.z = 0.0f;
				}
				else
				{
					CurrentTouchState = PlayScene.TouchState.End;
				}
			}
			else if (GetCurrentTouchState () == PlayScene.TouchState.Move && IsTouchDown)//subsequent touches
			{
				//Do Noting
			}
			else if (GetCurrentTouchState () == PlayScene.TouchState.End && IsTouchDown)//Mouse up or Touch End
			{
				IsTouchDown = false;
				
				point2 = v_w;
				point2.z = 0.0f;
				if (point1.x != point2.x || point1.y != point2.y)
				{
					// The line joins lines so ClearScene removes it, and usedLines feeds GetScore;
					// a release at the press point costs nothing.
					DrawLineDir l2 = new DrawLineDir(point1, point2, Mat, physMat, true, lineHealth);
					l2.DrawL();
					lines.Add(l2);
					usedLines++;
					UpdateLineCounter();
				}
			}
			else if (syraniaLib.DKInput.GetInputType() == syraniaLib.DKInput.InputType.Touch && syraniaLib.DKInput.GetTouchPhase() == TouchPhase.Canceled && IsTouchDown)//Touch Cancel
			{
				IsTouchDown = false;
			}
	
		}
		
		
		
		// Back and Reset act only while the ball exists, so they are ignored during a hit effect;
		// the flag is cleared first so each request runs once.
		if (Camera.main.gameObject.GetComponent<HUD> ().IsBack && ball != null)
		{
			Camera.main.gameObject.GetComponent<HUD>().IsBack = false;
			nextScene = -1;  
			ClearScene();
			SceneChange(nextScene);
		}
		else if (Camera.main.gameObject.GetComponent<HUD> ().IsReset && ball != null)
		{
			Camera.main.gameObject.GetComponent<HUD>().IsReset = false;
			if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
				nextScene = SceneID;
			else
				nextScene = 0;
			ClearScene();
			SceneChange(nextScene);
		}
	}//InputHandler
	
	
	
	private void DrawHud()
	{

		UpdateLineCounter();
		UpdateEnlargeCounter();
		UpdateFreezeCounter();
		UpdateSlowMotionCounter();
		



	}
	
	protected void UpdateLineCounter()
	{
		GameObject.Find("LinesCount").GetComponent<UnityEngine.UI.Text>().text = usedLines.ToString();
	}
	
	private void UpdateFreezeCounter()
	{
		GameObject.Find("FreezeCount").GetComponent<UnityEngine.UI.Text>().text = SaveFile.GetInstance().SaveObj.PowerUpFreeze.ToString();
	}
	
	private void UpdateEnlargeCounter()
	{
		GameObject.Find("EnlargeCount").GetComponent<UnityEngine.UI.Text>().text = SaveFile.GetInstance().SaveObj.PowerupEnlarge.ToString();
	}
	
	private void UpdateSlowMotionCounter()
	{
		GameObject.Find("SlowMotionCount").GetComponent<UnityEngine.UI.Text>().text = SaveFile.GetInstance().SaveObj.PowerUpSlowMotion.ToString();

	}
	
	/// <summary>
	/// Draws the target from dd, colours it yellow, makes it a trigger and names and tags it
	/// Target; the tag lets StartTargetHitAnim find and destroy it, and adding it to lines lets
	/// ClearScene clean it up.
	/// </summary>
	protected List<DrawLineBase> DrawTarget(DrawDescr dd)
	{
		List<DrawLineBase> target = du.DrawTarget(dd, Mat);
		du.SetLinesColor(target, Color.yellow);
		du.SetLinesTrigger(target);
		du.SetLinesName(target, "Target");
		du.SetLinesTag(target, "Target");
		lines.AddRange(target);
		return target;
	}
	
	protected TouchState GetCurrentTouchState()//gets the current last touch state for Mouse and Touch 
	{

		if (syraniaLib.DKInput.GetInputType() == syraniaLib.DKInput.InputType.Touch)
		{
			//Check for phase "Began"
			if (syraniaLib.DKInput.GetTouchPhase() == TouchPhase.Began)
			{
				CurrentTouchState = PlayScene.TouchState.Start;
			}
			else if (syraniaLib.DKInput.GetTouchPhase() == TouchPhase.Moved)
			{
				CurrentTouchState = PlayScene.TouchState.Move;
			}
			else if (syraniaLib.DKInput.GetTouchPhase() == TouchPhase.Ended)
			{
				CurrentTouchState = PlayScene.TouchState.End;
			}
		}
		else
		{
			// A mouse press from End becomes Start, a held button then moves to Move and stays
			// there, and a release from Start or Move becomes End. Example: down, down, up over
			// three frames gives Start, Move, End.
			if(syraniaLib.DKInput.IsMouseLeftButtonDown() && CurrentTouchState != PlayScene.TouchState.Start && CurrentTouchState != PlayScene.TouchState.Move)
			{
				CurrentTouchState = PlayScene.TouchState.Start;
			}
			else if (syraniaLib.DKInput.IsMouseLeftButtonDown() && CurrentTouchState == PlayScene.TouchState.Start)
			{
				CurrentTouchState = PlayScene.TouchState.Move;
			}
			else if (syraniaLib.DKInput.IsMouseLeftButtonDown() && CurrentTouchState == PlayScene.TouchState.Move )
			{
				CurrentTouchState = PlayScene.TouchState.Move;
			}
			else if (!syraniaLib.DKInput.IsMouseLeftButtonDown() && (CurrentTouchState == PlayScene.TouchState.Move || CurrentTouchState == PlayScene.TouchState.Start) )
			{
				CurrentTouchState = PlayScene.TouchState.End;
			}
		}
		
		return CurrentTouchState;
	}//GetCurrentTouchState
	
	
	protected void DeleteItem(Items it)
	{
		if (it != null)
		{
			it.Destroy();
			SceneItems.Remove(it);
		}
	}//DeleteItem
	
	
	protected virtual void ClearScene()
	{
		// Each pass deletes the first item, and DeleteItem removes it from SceneItems, so the
		// count shrinks by one per pass.
		while (SceneItems.Count > 0)
		{
			DeleteItem(SceneItems[0]);
		}
		CleanLines(lines);
		lines.Clear();
		if (ball != null)
			GameObject.Destroy(ball);

		SaveFile.GetInstance().SaveGameFile();
	}//CLearScene 


	protected virtual void EndScene()
	{
		if (PlayData.GetInstance().nextLevelType == PlayData.LevelType.Legacy)
		{
			if (SceneID < SaveFile.GetInstance().SaveObj.Scores.Count)
			{
				// SceneID is 1-based here: Scores[SceneID - 1] is this level and Scores[SceneID]
				// the next. Any win moves the next level from locked to none. Example: S1 won with
				// one line unlocks Scores[1] and offers Three to BestScore for Scores[0].
				if (GetScore() > LevelScore.none)
				{
					if(SaveFile.GetInstance().SaveObj.Scores[SceneID] == LevelScore.locked)
						SaveFile.GetInstance().SaveObj.Scores[SceneID] = LevelScore.none;
				}
				
			}
			
			SaveFile.GetInstance().SaveObj.Scores[SceneID - 1] = BestScore(GetScore(), SaveFile.GetInstance().SaveObj.Scores[SceneID - 1]);
			SaveFile.GetInstance().SaveGameFile();
			PlayData.GetInstance ().LastScore = new ScoreContainer ((SceneID), usedLines, 0,GetScore ());
		}
		else
		{
			PlayData.GetInstance().nextLevel.Score = BestScore(GetScore(), PlayData.GetInstance().nextLevel.Score);
			LevelFile.SaveLevelFile(Application.persistentDataPath + "/" + PlayData.GetInstance().nextLevel.FileName, PlayData.GetInstance().nextLevel);
			PlayData.GetInstance ().LastScore = new ScoreContainer (0, usedLines, 0,GetScore ());
		}
		SceneChange (nextScene);
	}//End Game

	private LevelScore GetScore()
	{
		LevelScore score = LevelScore.none;
		// A win with at most GetGreenLimit lines gives Three, with at most two more gives Two, any
		// other win gives One, and a loss gives none. Example with limit 1: 1 line gives Three, 3
		// lines give Two, 4 lines give One.
		if (usedLines <= GetGreenLimit() && end == PlayScene.EndState.Win)
		{
			score = LevelScore.Three;
		}
		else if (usedLines <= GetYellowLimit() && end == PlayScene.EndState.Win)
		{
			score = LevelScore.Two;
		}
		else if (end == PlayScene.EndState.Win)
		{
			score = LevelScore.One;
		}
		else
		{
			score = LevelScore.none;
		}
		return score;
	}
	
	private LevelScore BestScore(LevelScore score1, LevelScore score2)
	{
		LevelScore score = score1;
		if (score2 > score)
		{
			score = score2;
		}
		return score;
	}
	
	private void StartTargetHitAnim()
	{
		Audio.GetInstance().PlaySFX(Audio.SFX.Win);
		m_EffectState = HitEffectState.HitTarget;
		ParticleSystem ps = GameObject.Find("PS").GetComponent<ParticleSystem>();
		if (ball != null)
		{
			ps.transform.position = ball.transform.position;
			// Once Unity has destroyed the ball, ball compares equal to null, so SceneHandler
			// skips its ball checks and InputHandler ignores Back and Reset.
			GameObject.Destroy(ball);
		}
		GameObject[] GO = GameObject.FindGameObjectsWithTag("Target");
		for (int i = 0; i < GO.Length; i++)
		{
			GameObject.Destroy(GO[i]);
		}
		ps.Play();
		// Fires once after 2000 ms on a thread-pool thread; the callback only sets HitEffect for
		// SceneHandler to read.
		timer = new System.Threading.Timer(HitEffecttimerCallback, null, 2000, 0);
	}
	
	private void StartBombHitAnim()
	{
		m_EffectState = HitEffectState.HitBomb;
		ParticleSystem ps = GameObject.Find("PSBomb").GetComponent<ParticleSystem>();
		if (ball != null)
		{
			ps.transform.position = ball.transform.position;
			GameObject.Destroy(ball);
		}
		ps.Play();
		timer = new System.Threading.Timer(HitEffecttimerCallback, null, 2000, 0);
	}
	
	public override void SceneHandler()
	{
		if (ball != null)
		{
			Vector2 screenPos = Camera.main.WorldToScreenPoint(ball.transform.position);
			if (ball.GetComponent<BallColl>().GetIsHit())
			{
				StartTargetHitAnim();
			}
			
			// At most one item is handled per frame: the break leaves the loop right after
			// DeleteItem removes the item, before the enumerator would see the changed list.
			foreach (Items it in SceneItems)
			{
				if(it.GetIsHit())
				{
					it.Effect();
					if (it is Bomb)//Sound for bomb
					{
						Audio.GetInstance().PlaySFX(Audio.SFX.Bomb);
						StartBombHitAnim();
					}
					else//Sound for items
						Audio.GetInstance().PlaySFX(Audio.SFX.Item);
					DeleteItem(it);
					break;
				}
				
			}
			
			// Only the bottom, left and right edges end the level here, as a loss with end still
			// lose.
			if (screenPos.y < 0 || screenPos.x < 0 || screenPos.x > Screen.width)
			{
				Audio.GetInstance().PlaySFX(Audio.SFX.Defeat);
				nextScene = -2;
				ClearScene();
				EndScene();
			}
			//Start Timer
			if (startPlay)
			{
				Time.timeScale = 1;
				startPlay = false;
			}
			
			
		}
		
		if (HitEffect)
		{
			switch (m_EffectState) 
			{
			case HitEffectState.HitTarget:
				nextScene = -2;
				end = EndState.Win;
				ClearScene();
				EndScene();
				break;
			case HitEffectState.HitBomb:
				end = EndState.lose;
				nextScene = -2;
				ClearScene();
				EndScene();
				break;
			}
		}
	}
	
	protected virtual void Init()
	{
		InitLocals();
		DrawHud();
	}//Init
	
	/// <summary>
	/// Freezes scaled time after drawing. System.Threading.Timer counts wall-clock time, so the
	/// 1000 ms delay still passes while timeScale is 0.
	/// </summary>
	protected virtual void Ready()
	{
		DrawLines(lines);
		Time.timeScale = 0;
		timer = new System.Threading.Timer(timerCallback, null, 1000, 0);
	}//Ready
	
	protected void timerCallback(object state)
	{
		startPlay = true;
	}
	
	private void HitEffecttimerCallback(object state)
	{
		HitEffect = true;
	}

	private int GetYellowLimit()
	{
		return GetGreenLimit() + 2;
	}
	
	protected abstract int GetGreenLimit();
}
