/*
 * Fetches a text message from the server at most once per app run and shows it in the DailyMsg
 * box, which HandleOk hides.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class DailyMsg : MonoBehaviour
{
	private const string serverPath = "http://services.example/LineMania/";

	public Text MsgText;

	/// <summary>
	/// This is static, so it survives scene reloads; it is set only after a message is shown, so a
	/// failed fetch or a body equal to the literal retries on the next Start.
	/// </summary>
	private static bool shown = false;

	// Use this for initialization
	void Start ()
	{
		if (!shown) {
			StartCoroutine (GetMsg ());
		}
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
			
	IEnumerator GetMsg ()
	{
		
		string url = serverPath + "dailymsg.txt";
		WWW www = new WWW (url);
		yield return www;
		
		if (!string.IsNullOrEmpty (www.error)) {
			syraniaLib.SDebug.GetInstance ().Write (www.error);
		} else {
			ProcessMsg (www.text);
		}
		
	}
	
	private void ProcessMsg (string msg)
	{

		if (msg != "!@#") {
			MsgText.text = msg;
			MsgBox.Show ("DailyMsg");
			shown = true;
		}
	}
	
	public void HandleOk ()
	{
		 
		MsgBox.Hide ("DailyMsg");
	}
}
