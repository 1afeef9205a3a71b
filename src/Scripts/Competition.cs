/*
 * Drives a menu screen: Escape or Back returns to MainMenu, and each of the two buttons plays the
 * click sound, resets both button images to their plain sprites, highlights its own sprite, then
 * opens the matching social UI.
 */
using UnityEngine;
using UnityEngine.UI;

public class Competition : MonoBehaviour
{
	
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
		if (Input.GetKeyDown (KeyCode.Escape)) {
			Application.LoadLevel ("MainMenu");
		}
	}

	public void Back ()
	{
		Audio.GetInstance ().PlaySFX (Audio.SFX.Button);
		Application.LoadLevel ("MainMenu");
	}

	public void onLeaderboardClick () {

		Audio.GetInstance().PlaySFX(Audio.SFX.Button);

		// Resetting both sprites first means only the most recently clicked button stays
		// highlighted.
		ZeroButtons();
		GameObject.Find("Leaderboard").GetComponent<Image>().sprite = Resources.Load<Sprite>("Leaderboard");
		
		LMGameSocial.GetInstance().ShowLeaderboardUI();

	}

	public void onAchievementsClick() {

		Audio.GetInstance().PlaySFX(Audio.SFX.Button);

		ZeroButtons();
		GameObject.Find("Achievements").GetComponent<Image>().sprite = Resources.Load<Sprite>("Achievements");
		
		LMGameSocial.GetInstance().ShowAchievementsUI();
	
	}

	private void ZeroButtons() {

		GameObject.Find("Leaderboard").GetComponent<Image>().sprite = Resources.Load<Sprite>("Leaderboard0");
		GameObject.Find("Achievements").GetComponent<Image>().sprite = Resources.Load<Sprite>("Achievements0");

	}

}
