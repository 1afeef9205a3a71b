/*
 * Requests a contact record from a web service at start, parses the JSON body into Contact and
 * writes each of its five fields to the debug log; nothing happens if the request reports an
 * error.
 */
using UnityEngine;
using System.Collections;

public class webclient : MonoBehaviour
{

	/// <summary>
	/// JsonUtility fills these public fields by matching JSON keys to field names; keys missing
	/// from the JSON leave their fields null.
	/// </summary>
	public class Contact {
		public string Name;
		public string Company;
		public string Position;
		public string Phone;
		public string Email;
	}

	// Use this for initialization
	void Start () {
		StartCoroutine(Consume());
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	IEnumerator Consume () {
		
		string url = "http://services.example/wss/qrc.php?user=sampleuser";
		
		WWW www = new WWW(url);
		yield return www;
		
		if (string.IsNullOrEmpty(www.error))
			Process(www.text);
		
	}

	private void Process(string json) {
		
		Contact contact = JsonUtility.FromJson<Contact>(json);

		syraniaLib.SDebug.GetInstance().Write(contact.Name);
		syraniaLib.SDebug.GetInstance().Write(contact.Company);
		syraniaLib.SDebug.GetInstance().Write(contact.Position);
		syraniaLib.SDebug.GetInstance().Write(contact.Phone);
		syraniaLib.SDebug.GetInstance().Write(contact.Email);

	}

}
