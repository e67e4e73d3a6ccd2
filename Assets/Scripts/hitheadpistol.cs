/*
 * Scores a pistol headshot on start against pistolchallenge, adding one target and 150 points,
 * flashing "+ 150", then hiding the hitmarker and headshot message after 0.5 seconds.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class hitheadpistol : MonoBehaviour {
	GameObject ScoreManager;
	GameObject Hitmarker;
	GameObject GameCanvas;
	public void Start(){	
		Hitmarker = GameObject.FindWithTag ("Hit");
		ScoreManager = GameObject.FindWithTag ("scoremanagerRange");
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
		score ();
	}
	public void score(){
		ScoreManager.GetComponent<pistolchallenge> ().hittarget (1);
		ScoreManager.GetComponent<pistolchallenge>().addHeadshotscore(150);
		ScoreFlash.Push("+ 150");
		// Unity stops this coroutine if the object is deactivated or destroyed within 0.5 seconds,
		// and then the hitmarker stays shown.
		StartCoroutine(hideHitmarkerAndMessage());
	}

	IEnumerator hideHitmarkerAndMessage() {
		yield return new WaitForSeconds(0.5f);
		Hitmarker.GetComponent<RawImage> ().enabled = false;
		GameCanvas.GetComponent<headmsg> ().hidehdshotMsgs ();
	}
}
