using UnityEngine;

/// <summary>
/// On the object tagged "GameCanvas": shows and hides the headshot message.
/// </summary>
public class headmsg : MonoBehaviour {
	public GameObject hdshotMsg;

	public void hdshotMsgs(){
		hdshotMsg.SetActive (true);
	}

	public void hidehdshotMsgs(){
		hdshotMsg.SetActive (false);
	}
}
