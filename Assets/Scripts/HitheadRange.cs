/*
 * Handles a head hit like a body hit, but it also shows the headshot message on the tagged game
 * canvas and spawns headhit instead.
 */
using UnityEngine;
using UnityEngine.UI;

public class HitheadRange : AS_BulletHiter{
public GameObject target = null;

	public GameObject headhit = null;
	private GameObject Hitmarker;
	private GameObject GameCanvas;
	
	void Start(){
		// Both lookups run once, so OnHit needs objects tagged "Hit" and "GameCanvas" to exist
		// when this starts.
		Hitmarker = GameObject.FindWithTag ("Hit");
		GameCanvas = GameObject.FindWithTag ("GameCanvas");
		
	}
	public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
		
			AddAudio(hit.point);

		Hitmarker.GetComponent<RawImage> ().enabled = true;
		GameCanvas.GetComponent<headmsg> ().hdshotMsgs ();
		Instantiate(headhit, transform.position, transform.rotation);
		
		base.OnHit(hit, bullet);
		target.SetActive(false);
		
	}
}
