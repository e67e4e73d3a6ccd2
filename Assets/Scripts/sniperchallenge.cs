/*
 * Runs a timed sniper round. Counters for shots, targets, body and head hits and score each update
 * their UI Text when they change. Update counts timeLeft down, and once it reaches zero it calls
 * checkhighscore. That shows the end panel and camera, saves a new best to PlayerPrefs, hides the
 * gameplay objects and fills the final texts.
 */
using UnityEngine;
using UnityEngine.UI;

public class sniperchallenge : MonoBehaviour {
	public int bulletsfired;
	public int TargetsHit;
	public int bodyshotsHit;
	public int headshotsHit;
	public int BestScoreSniper;
	public int ScoreSniper;
	public int hitaccuracy;
	public Text bulletsfiredText;
	public Text TargetsHitText;
	public Text bodyshotsHitText;
	public Text headshotsHitText;
	public Text BestScoreSniperText;
	public Text ScoreSniperText;
	public Text timer;
	public GameObject[] stufftodisable;
	public GameObject Endcam;
	public GameObject EndPanel;
	public GameObject NewHighScore;
	/// <summary>
	/// Seconds left in the round; Update subtracts the frame time from it.
	/// </summary>
	public float timeLeft = 300;
	public Text highscore;
	public Text ScoreFinal;
	public Text BestScoreFinal;
	public Text headshotsFinal;
	public Text bodyshotsFinal;
	public Text TargetsHitFinal;
	public Text bulletsfiredFinal;
	void Start()
	{
		// GetInt returns 0 when the key is missing, so the first round starts with a best of 0.
		BestScoreSniper = PlayerPrefs.GetInt("BestScoreSniper");
		BestScoreSniperText.text = BestScoreSniper.ToString();
	}
	void Update(){
		timeLeft -= Time.deltaTime;
		// Mathf.Round gives the nearest whole second, so 299.6 shows as "Time Left:300".
		timer.text = "Time Left:" + Mathf.Round(timeLeft);
		if (timeLeft <= 0.0f)
		{
			// Clamping keeps the time at zero, but this branch runs again on every frame the
			// component stays enabled, so checkhighscore is called every frame after time is up.
			timeLeft = 0.0f;
			timer.text = "Time Up";
			checkhighscore ();
		}
	}
	public void checkhighscore(){
		EndPanel.SetActive (true);
		Endcam.SetActive (true);
		// The check uses >=, so a tie also counts as a new high score; with no saved best, a final
		// score of 0 shows NewHighScore.
		if (ScoreSniper >= BestScoreSniper) {
			PlayerPrefs.SetInt ("BestScoreSniper", ScoreSniper);
			BestScoreSniper = PlayerPrefs.GetInt("BestScoreSniper");
			BestScoreSniperText.text =BestScoreSniper.ToString();
			NewHighScore.SetActive (true);
			highscore.text = BestScoreSniper.ToString ();
		}
			// The final texts are set inside the loop, so if stufftodisable is empty they are
			// never filled.
			foreach (var element in stufftodisable){
				element.SetActive(false);
				ScoreFinal.text = ScoreSniper.ToString ();
				BestScoreFinal.text = BestScoreSniper.ToString ();
				headshotsFinal.text = headshotsHit.ToString ();
				bodyshotsFinal.text = bodyshotsHit.ToString ();
				TargetsHitFinal.text = TargetsHit.ToString ();
				bulletsfiredFinal.text = bulletsfired.ToString ();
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
		PlayerPrefs.SetInt("TargetsHit", TargetsHit);
		TargetsHitText.text = TargetsHit.ToString();
	}
	/// <summary>
	/// Each call counts one body shot, whatever the points given.
	/// </summary>
	public void addscore(int pointToAdd)
	{
		ScoreSniper += pointToAdd;
		PlayerPrefs.SetInt("ScoreSniper", ScoreSniper);
		ScoreSniperText.text = ScoreSniper.ToString();
		bodyshotsHit ++;
		bodyshotsHitText.text = bodyshotsHit.ToString();
	}
		public void addHeadshotscore(int pointToAdd)
	{
		// Works like addscore but counts a headshot; hithead scripts pass 150.
		ScoreSniper += pointToAdd;
		PlayerPrefs.SetInt("ScoreSniper", ScoreSniper);
		ScoreSniperText.text = ScoreSniper.ToString();
		headshotsHit ++;
		headshotsHitText.text = headshotsHit.ToString();
	}
	
	/// <summary>
	/// Only the two score keys are cleared; TargetsHit in PlayerPrefs and the fields in memory keep
	/// their values.
	/// </summary>
	public void reset(){
		PlayerPrefs.DeleteKey("BestScoreSniper");
		PlayerPrefs.DeleteKey("ScoreSniper");
	}
}
