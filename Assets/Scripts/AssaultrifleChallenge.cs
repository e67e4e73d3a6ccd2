/*
 * Runs a timed assault rifle range round. Other scripts call bulletsshot, hittarget, addscore and
 * addHeadshotscore to raise counters and refresh their Text labels, while Update counts timeLeft
 * down each frame. At zero, checkhighscore shows the end panel and camera, and saves the score as
 * the new best under BestScoreAssaultrifle when it matches or beats the stored one. It then hides
 * the listed objects and fills in the final-result labels.
 */
using UnityEngine;
using UnityEngine.UI;

public class AssaultrifleChallenge : MonoBehaviour {

    public int bulletsfired;
    public int TargetsHit;
    public int bodyshotsHit;
    public int headshotsHit;
    public int BestScoreAssaultrifle, ScoreAssaultrifle, hitaccuracy;
    public Text bulletsfiredText;
    public Text TargetsHitText;
    public Text bodyshotsHitText;
    public Text headshotsHitText;
    public Text BestScoreAssaultrifleText, ScoreAssaultrifleText;
    public Text timer;
    /// <summary>
    /// Seconds remaining, reduced by frame time in Update; the 300 default gives a five-minute
    /// round unless the Inspector overrides it.
    /// </summary>
    public float timeLeft = 300;

    public GameObject[] stufftodisable;

    public GameObject Endcam;
    public GameObject EndPanel;
    public GameObject NewHighScore;
    public Text highscore;

    public Text ScoreFinal, BestScoreFinal, headshotsFinal, bodyshotsFinal, TargetsHitFinal, bulletsfiredFinal;

    
    // Use this for initialization
    void Start () {

        // GetInt returns 0 for a key never saved, so the first run starts with a best of 0.
        BestScoreAssaultrifle = PlayerPrefs.GetInt("BestScoreAssaultrifle");
        BestScoreAssaultrifleText.text = BestScoreAssaultrifle.ToString();
    }
	
	// Update is called once per frame
	void Update () {
        timeLeft -= Time.deltaTime;
        // Mathf.Round turns e.g. 299.6 into "Time Left:300" for display.
        timer.text = "Time Left:" + Mathf.Round(timeLeft);

        // timeLeft is clamped at 0, so once time is up this branch, and checkhighscore, runs again
        // on every later frame while this component keeps updating.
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

        // A tie counts: with best 40 and score 40, 40 is rewritten and NewHighScore still appears.
        if (ScoreAssaultrifle >= BestScoreAssaultrifle)
        {
            PlayerPrefs.SetInt("BestScoreAssaultrifle", ScoreAssaultrifle);
            BestScoreAssaultrifle = PlayerPrefs.GetInt("BestScoreAssaultrifle");
            BestScoreAssaultrifleText.text = BestScoreAssaultrifle.ToString();
            NewHighScore.SetActive(true);
            highscore.text = BestScoreAssaultrifle.ToString();
        }

        // The final labels are written inside this loop, so with an empty stufftodisable array
        // they are never filled.
        foreach (GameObject a in stufftodisable)
        {
            a.SetActive(false);

            ScoreFinal.text = ScoreAssaultrifle.ToString();
            BestScoreFinal.text = BestScoreAssaultrifle.ToString();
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
        // The TargetsHit key is also written by pistolchallenge and shotgunchallenge, so the last
        // saver overwrites it.
        PlayerPrefs.SetInt("TargetsHit", TargetsHit);
        TargetsHitText.text = TargetsHit.ToString();

    }

    /// <summary>
    /// Adds pointToAdd to the saved score, but bodyshotsHit grows by one per call whatever
    /// pointToAdd is.
    /// </summary>
    public void addscore(int pointToAdd)
    {
        ScoreAssaultrifle += pointToAdd;
        PlayerPrefs.SetInt("ScoreAssaultrifle", ScoreAssaultrifle);
        ScoreAssaultrifleText.text = ScoreAssaultrifle.ToString();
        bodyshotsHit++;
        bodyshotsHitText.text = bodyshotsHit.ToString();
        

    }
    public void addHeadshotscore(int pointToAdd)
    {
        ScoreAssaultrifle += pointToAdd;
        PlayerPrefs.SetInt("ScoreAssaultrifle", ScoreAssaultrifle);
        ScoreAssaultrifleText.text = ScoreAssaultrifle.ToString();
        headshotsHit++;
        headshotsHitText.text = headshotsHit.ToString();
        
    }

    /// <summary>
    /// Only the stored keys are cleared; fields, labels and the TargetsHit key stay as they are
    /// until Start next reads the best.
    /// </summary>
    public void reset()
    {
        PlayerPrefs.DeleteKey("BestScoreAssaultrifle");
        PlayerPrefs.DeleteKey("ScoreAssaultrifle");
    }
}
