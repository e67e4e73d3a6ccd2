/*
 * Handles a body hit: plays hit audio at the impact point, shows the hitmarker image, spawns the
 * bodyhit prefab at this object's pose, runs the base hit handling, then deactivates target.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class Hit_Normal : AS_BulletHiter{
public GameObject target = null;
public GameObject bodyhit = null;

	private GameObject Hitmarker;
/// <summary>
/// The hitmarker is looked up once here, so OnHit needs an object tagged "Hit" with a RawImage in
/// the scene.
/// </summary>
void Start(){
	Hitmarker = GameObject.FindWithTag ("Hit");
	}
public override void OnHit(RaycastHit hit, AS_Bullet bullet)
	{
	
			AddAudio(hit.point);
		
		Hitmarker.GetComponent<RawImage> ().enabled = true;
		Instantiate(bodyhit, transform.position, transform.rotation);
		
			base.OnHit(hit, bullet);
		target.SetActive (false);
	}

	IEnumerator disable(){	 	 
		yield return new WaitForSeconds(0.1f);
		target.SetActive (false);
	}
}
