/*
 * Each instance, as it starts, reports one fired shot to the shotgunchallenge on the
 * scoremanagerRange-tagged object.
 */
using UnityEngine;

public class addshotgunbullet : MonoBehaviour
{

    GameObject ScoreManager;

    public void Start()
    {
        ScoreManager = GameObject.FindWithTag("scoremanagerRange");
        score();
    }

    public void score()
    {
        ScoreManager.GetComponent<shotgunchallenge>().bulletsshot(1);
    }
}
