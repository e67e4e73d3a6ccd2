/*
 * Scores a sniper headshot on start through sniperchallenge. It adds one target and 150 points,
 * which also counts a headshot, flashes "+ 150", and after 0.5 seconds hides the hitmarker and
 * headshot message.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class hitheadsniper : MonoBehaviour {
	GameObject ScoreManager;
	GameObject Hitmarker;
	GameObject GameCanvas;
	public void Start(){	
		Hitmarker = GameObject.FindWithTag ("Hit");
		ScoreManager = GameObject.FindWithTag ("scoremanagerRange");
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
		// The score is given once, from Start, after the tagged objects have been found.
		score ();
	}
	public void score(){
		ScoreManager.GetComponent<sniperchallenge> ().hittarget (1);
		ScoreManager.GetComponent<sniperchallenge>().addHeadshotscore(150);
		ScoreFlash.Push("+ 150");
		StartCoroutine(hideHitmarkerAndMessage());
	}
	IEnumerator hideHitmarkerAndMessage() {
		yield return new WaitForSeconds(0.5f);
		Hitmarker.GetComponent<RawImage> ().enabled = false;
		GameCanvas.GetComponent<headmsg> ().hidehdshotMsgs ();
	}
}
