/*
 * Each instance, as it starts, reports one fired shot to the AssaultrifleChallenge on the
 * scoremanagerRange-tagged object.
 */
using UnityEngine;

public class addassualtbullet : MonoBehaviour
{

    GameObject ScoreManager;

    public void Start()
    {
        ScoreManager = GameObject.FindWithTag("scoremanagerRange");
        score();
    }

    public void score()
    {

        ScoreManager.GetComponent<AssaultrifleChallenge>().bulletsshot(1);

    }
}
