/*
 * Drives the play menu. On start it plays the menu soundtrack, and Escape or Back returns to
 * MainMenu. Each of the three mode buttons plays a click, greys all three buttons through
 * ZeroButtons, lights the pressed one and then loads its scene.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayMenu : MonoBehaviour {
	void Start ()
	{
		Audio.GetInstance ().PlaySoundTrack (Audio.SoundTracks.Menu);
	}
	
	// Update is called once per frame
	void Update () 
	{
			if (Input.GetKeyDown(KeyCode.Escape))
			{
				Application.LoadLevel("MainMenu");
			}
	}
	
	public void HandleOriginal ()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Original").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("original");
		// The gameplay track starts here, before the scene load; HandleDesign skips this step.
		Audio.GetInstance ().PlaySoundTrack (Audio.SoundTracks.Gameplay);
		Application.LoadLevel ("LevelSelect");	
	}
	
	public void HandleChallenge()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Challenge").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("challenge");
		Audio.GetInstance ().PlaySoundTrack (Audio.SoundTracks.Gameplay);
		Application.LoadLevel ("ChallengeSelect");	
	}
	
	public void HandleDesign()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		ZeroButtons ();
		GameObject.Find ("Design").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("design");
		Application.LoadLevel ("Editor");	
	}
	
	public void Back()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		Application.LoadLevel ("MainMenu");	
	}
	
	/// <summary>
	/// Resets every button to its '0' sprite, so only the one the caller sets afterwards shows as
	/// pressed.
	/// </summary>
	private void ZeroButtons()
	{
		GameObject.Find ("Original").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("original0");
		GameObject.Find ("Challenge").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("challenge0");
		GameObject.Find ("Design").GetComponent<Image> ().sprite = Resources.Load<Sprite> ("design0");

	}
}
