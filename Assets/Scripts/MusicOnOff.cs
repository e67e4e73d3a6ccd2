/*
 * Switches the Music object on or off, showing MusicOff while it is active and MusicOn while it is
 * not.
 */
using UnityEngine;

public class MusicOnOff : MonoBehaviour {

	public GameObject Music, MusicOff, MusicOn;

	void Start () {



		
	}
	

	public void OnMusic () {

		Music.SetActive (true);
		MusicOff.SetActive (true);
		MusicOn.SetActive (false);


	}

	public void OffMusic () {

		Music.SetActive (false);
		MusicOff.SetActive (false);
		MusicOn.SetActive (true);


	}


}
