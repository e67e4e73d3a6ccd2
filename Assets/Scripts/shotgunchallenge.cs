/*
 * Runs a timed shotgun range round. Shots and hits are reported through bulletsshot, hittarget,
 * addscore and addHeadshotscore, which keep counters and labels current as Update ticks timeLeft
 * down. At zero, checkhighscore reveals the end panel and camera, and saves ScoreShotgun as the
 * best under BestScoreShotgun when it is not lower. It then deactivates the stufftodisable objects
 * and fills in the summary labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class shotgunchallenge : MonoBehaviour
{

    public int bulletsfired;
    public int TargetsHit;
    public int bodyshotsHit;
    public int headshotsHit;
    public int BestScoreShotgun, ScoreShotgun, hitaccuracy;
    public Text bulletsfiredText;
    public Text TargetsHitText;
    public Text bodyshotsHitText;
    public Text headshotsHitText;
    public Text BestScoreShotgunText, ScoreShotgunText;
    public Text timer;
    /// <summary>
    /// Round length in seconds, decremented by frame time; defaults to 300 unless set in the
    /// Inspector.
    /// </summary>
    public float timeLeft = 300;

    public GameObject[] stufftodisable;

    public GameObject Endcam;
    public GameObject EndPanel;
    public GameObject NewHighScore;
    public Text highscore;

    public Text ScoreFinal, BestScoreFinal, headshotsFinal, bodyshotsFinal, TargetsHitFinal, bulletsfiredFinal;


    // Use this for initialization
    void Start() {

        // GetInt gives 0 when nothing is stored yet, which is what a fresh install shows as the
        // best.
        BestScoreShotgun = PlayerPrefs.GetInt("BestScoreShotgun");
        BestScoreShotgunText.text = BestScoreShotgun.ToString();
    }

    // Update is called once per frame
    void Update() {
        timeLeft -= Time.deltaTime;
        // Display rounds the float, e.g. 87.3 becomes "Time Left:87".
        timer.text = "Time Left:" + Mathf.Round(timeLeft);

        // With timeLeft pinned at 0, this block and checkhighscore execute on every frame after
        // time runs out while the component stays active.
        if (timeLeft <= 0)
        {
            timeLeft = 0;
            timer.text = "Time Up";

            checkhighscore();

        }

    }


    public void checkhighscore()
    {

        EndPanel.SetActive(true);
        Endcam.SetActive(true);

        // Uses >=, so matching the best (e.g. 60 vs 60) still saves and shows NewHighScore.
        if (ScoreShotgun >= BestScoreShotgun)
        {
            PlayerPrefs.SetInt("BestScoreShotgun", ScoreShotgun);
            BestScoreShotgun = PlayerPrefs.GetInt("BestScoreShotgun");
            BestScoreShotgunText.text = BestScoreShotgun.ToString();
            NewHighScore.SetActive(true);
            highscore.text = BestScoreShotgun.ToString();
        }

        // The summary labels are assigned within the loop, so an empty array leaves them blank.
        foreach (GameObject a in stufftodisable)
        {
            a.SetActive(false);

            ScoreFinal.text = ScoreShotgun.ToString();
            BestScoreFinal.text = BestScoreShotgun.ToString();
            headshotsFinal.text = headshotsHit.ToString();
            bodyshotsFinal.text = bodyshotsHit.ToString();
            TargetsHitFinal.text = TargetsHit.ToString();
            bulletsfiredFinal.text = bulletsfired.ToString();
        }
    }
    public void bulletsshot(int pointToAdd)
    {
        bulletsfired += pointToAdd;
        bulletsfiredText.text = bulletsfired.ToString();

    }

    public void hittarget(int pointToAdd)
    {
        TargetsHit += pointToAdd;
        // Writes the same TargetsHit key as the pistol and assault rifle classes, so the most
        // recent write wins.
        PlayerPrefs.SetInt("TargetsHit", TargetsHit);
        TargetsHitText.text = TargetsHit.ToString();

    }

    /// <summary>
    /// The score gains pointToAdd and is persisted each call; bodyshotsHit always gains one
    /// regardless of the points.
    /// </summary>
    public void addscore(int pointToAdd)
    {
        ScoreShotgun += pointToAdd;
        PlayerPrefs.SetInt("ScoreShotgun", ScoreShotgun);
        ScoreShotgunText.text = ScoreShotgun.ToString();
        bodyshotsHit++;
        bodyshotsHitText.text = bodyshotsHit.ToString();


    }
    /// <summary>
    /// Shares the score path with addscore but counts the hit as a headshot.
    /// </summary>
    public void addHeadshotscore(int pointToAdd)
    {
        ScoreShotgun += pointToAdd;
        PlayerPrefs.SetInt("ScoreShotgun", ScoreShotgun);
        ScoreShotgunText.text = ScoreShotgun.ToString();
        headshotsHit++;
        headshotsHitText.text = headshotsHit.ToString();

    }

    /// <summary>
    /// Removes only the persisted keys; in-memory values remain, and the best reads as 0 after the
    /// next Start.
    /// </summary>
    public void reset()
    {
        PlayerPrefs.DeleteKey("BestScoreShotgun");
        PlayerPrefs.DeleteKey("ScoreShotgun");
    }
}
