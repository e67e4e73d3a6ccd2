/*
 * Each instance, as it starts, reports one fired shot to the pistolchallenge on the
 * scoremanagerRange-tagged object.
 */
using UnityEngine;

public class challengeAddBullet : MonoBehaviour
{

    GameObject ScoreManager;

    public void Start()
    {
        ScoreManager = GameObject.FindWithTag("scoremanagerRange");
        score();
    }

    public void score()
    {
        ScoreManager.GetComponent<pistolchallenge>().bulletsshot(1);
    }
}
