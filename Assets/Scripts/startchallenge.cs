/*
 * Shows the start camera at first. Each StartGame method brings up the gameplay objects, hides the
 * start button and info panel, and enables one weapon's challenge component on ScoreManager, which
 * starts its countdown. It then turns the start camera off.
 */
using UnityEngine;

public class startchallenge : MonoBehaviour {
	public GameObject[] stufftodisable;
	public GameObject startbtn;
	public GameObject ScoreManager;
	public GameObject StartCamera;
	public GameObject Panelinfo;
	void Start()
	{
		StartCamera.SetActive (true);

	}
	public void StartGamePistol()
	{
			// All steps sit inside the loop, so with an empty stufftodisable nothing happens; with
			// several elements the same hide and enable calls repeat without changing the result.
			foreach(var element in stufftodisable)
		{
			element.SetActive(true);
			startbtn.SetActive(false);
			Panelinfo.SetActive(false);
			// Enabling the component lets Unity call its Start and then Update each frame, which
			// starts the timer.
			ScoreManager.GetComponent<pistolchallenge>().enabled = true;
			StartCamera.SetActive (false);
		} 
	}

	public void StartGameShotgun()
	{
			foreach(var element in stufftodisable)
		{
			element.SetActive(true);
			startbtn.SetActive(false);
			Panelinfo.SetActive(false);
			ScoreManager.GetComponent<shotgunchallenge>().enabled = true;
			StartCamera.SetActive (false);
		} 
	}
	public void StartGameAssaultrifle()
	{
			foreach(var element in stufftodisable)
		{
			element.SetActive(true);
			startbtn.SetActive(false);
			Panelinfo.SetActive(false);
			ScoreManager.GetComponent<AssaultrifleChallenge>().enabled = true;
			StartCamera.SetActive (false);
		} 
	}
	public void StartGameSniper()
	{
			foreach(var element in stufftodisable)
		{
			element.SetActive(true);
			startbtn.SetActive(false);
			Panelinfo.SetActive(false);
			ScoreManager.GetComponent<sniperchallenge>().enabled = true;
			StartCamera.SetActive (false);
		} 
	}
}
