/*
 * Scores a shotgun headshot when it starts: shotgunchallenge gets one target hit and 150 points,
 * "+ 150" flashes, and the hitmarker and headshot message are hidden half a second later.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class hitheadshotgun : MonoBehaviour {
	GameObject ScoreManager;
	GameObject Hitmarker;
	GameObject GameCanvas;
	public void Start(){	
		Hitmarker = GameObject.FindWithTag ("Hit");
		ScoreManager = GameObject.FindWithTag ("scoremanagerRange");
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
		// Lookups come first because score and its coroutine both use the found objects.
		score ();
	}
	public void score(){
		ScoreManager.GetComponent<shotgunchallenge> ().hittarget (1);
		ScoreManager.GetComponent<shotgunchallenge>().addHeadshotscore(150);
		ScoreFlash.Push("+ 150");
		StartCoroutine(hideHitmarkerAndMessage());
	}

	IEnumerator hideHitmarkerAndMessage() {
		yield return new WaitForSeconds(0.5f);
		Hitmarker.GetComponent<RawImage> ().enabled = false;
		GameCanvas.GetComponent<headmsg> ().hidehdshotMsgs ();
	}
}
