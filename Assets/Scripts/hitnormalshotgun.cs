/*
 * On start, credits one hit and 50 points to the shotgunchallenge on the range score manager,
 * flashes "+ 50", and hides the hit marker half a second later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class hitnormalshotgun : MonoBehaviour
{


    private GameObject ScoreManager;
    private GameObject Hitmarker;
    




    // Use this for initialization
    public void Start()
    {
        // Both tagged objects must exist in the scene, because score() uses them straight away.
        Hitmarker = GameObject.FindWithTag("Hit");
        ScoreManager = GameObject.FindWithTag("scoremanagerRange");
        score();


    }

    public void score()
    {


        ScoreManager.GetComponent<shotgunchallenge>().hittarget(1);
        ScoreManager.GetComponent<shotgunchallenge>().addscore(50);
        ScoreFlash.Push("+ 50");
        StartCoroutine(hideHitmarker());


    }

    IEnumerator hideHitmarker()
    {
        // The coroutine belongs to this component, so deactivating or destroying this object
        // within the 0.5 s leaves the marker shown.
        yield return new WaitForSeconds(0.5f);


        
        Hitmarker.GetComponent<RawImage>().enabled = false;
    }






}
