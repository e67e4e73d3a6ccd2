/*
 * Each instance, once its Start runs, finds the scoremanagerRange-tagged object and passes 1 to
 * its sniperchallenge.bulletsshot.
 */
using UnityEngine;

public class addsniperbullet : MonoBehaviour {

    GameObject ScoreManager;

    public void Start()
    {
        // Needs sniperchallenge on the scoremanagerRange-tagged object.
        ScoreManager = GameObject.FindWithTag("scoremanagerRange");
        score();
    }

    public void score()
    {
        ScoreManager.GetComponent<sniperchallenge>().bulletsshot(1);
    }
}
