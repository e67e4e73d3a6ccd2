/*
 * Shares a fixed subject and body through Android's ACTION_SEND intent. It builds a plain-text
 * Intent through the Java bridge and starts it from Unity's current activity.
 */
using UnityEngine;

public class ShareApp : MonoBehaviour {

	string subject = "Real Gun Shooting Range";
	string body = "PLAY THIS AWESOME SHOOTING GAME. https://play.google.com/store/apps/details?id=com.DraviRia.realgunshootingrange";

	public void shareText() {	

		AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		// setAction, setType and putExtra return the Intent itself in Java, so each is called with
		// an AndroidJavaObject return type.
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
		AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		// currentActivity is a static field on UnityPlayer that holds the running activity, which
		// is needed to start the intent.
		AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
		currentActivity.Call("startActivity", intentObject);
	}
}
