/// <summary>
/// Keeps five running counts (head shots, body shots, kills, bullets fired, traps found), loads
/// them from PlayerPrefs in Start and draws them as screen labels on every OnGUI pass. Each
/// addScore coroutine waits 0.2 seconds, adds its argument to one count and writes it back under
/// the key Start reads. Counts are stored as floats and cast to int. The addScore methods must be
/// run as coroutines, because an iterator body does not execute until it is stepped.
/// </summary>
[System.Serializable]
[UnityEngine.ExecuteInEditMode]
public class ScoreManager : UnityEngine.MonoBehaviour
{
    private int HeadShots;
    private int BodyShots;
    private int TotallKills;
    private int BulletsUsed;
    private int Trapsfound;
    public UnityEngine.GUISkin mySkin;

    public virtual void Start()
    {
        // A missing key reads as 0, so on first run every count starts at zero.
        HeadShots = (int)UnityEngine.PlayerPrefs.GetFloat("HeadShots");
        BodyShots = (int)UnityEngine.PlayerPrefs.GetFloat("BodyShots");
        TotallKills = (int)UnityEngine.PlayerPrefs.GetFloat("TotallKills");
        BulletsUsed = (int)UnityEngine.PlayerPrefs.GetFloat("BulletsUsed");
        Trapsfound = (int)UnityEngine.PlayerPrefs.GetFloat("Trapsfound");
    }

    public virtual System.Collections.IEnumerator addScore1(int value)
    {
        // The increment lands 0.2 seconds after the call, and overlapping calls each add their own
        // value.
        yield return new UnityEngine.WaitForSeconds(0.2f);
        HeadShots += value;
        UnityEngine.PlayerPrefs.SetFloat("HeadShots", HeadShots);
    }

    public virtual System.Collections.IEnumerator addScore2(int value)
    {
        yield return new UnityEngine.WaitForSeconds(0.2f);
        BodyShots += value;
        UnityEngine.PlayerPrefs.SetFloat("BodyShots", BodyShots);
    }

    public virtual System.Collections.IEnumerator addScore3(int value)
    {
        yield return new UnityEngine.WaitForSeconds(0.2f);
        TotallKills += value;
        UnityEngine.PlayerPrefs.SetFloat("TotallKills", TotallKills);
    }

    public virtual System.Collections.IEnumerator addScore4(int value)
    {
        yield return new UnityEngine.WaitForSeconds(0.2f);
        BulletsUsed += value;
        UnityEngine.PlayerPrefs.SetFloat("BulletsUsed", BulletsUsed);
    }

    public virtual System.Collections.IEnumerator addScore5(int value)
    {
        yield return new UnityEngine.WaitForSeconds(0.2f);
        Trapsfound += value;
        UnityEngine.PlayerPrefs.SetFloat("Trapsfound", Trapsfound);
    }

    public virtual void OnGUI()
    {
        // Without mySkin, the font changes below apply to whatever skin is current.
        if (mySkin) UnityEngine.GUI.skin = mySkin;
        UnityEngine.GUI.skin.label.fontSize = 35;
        UnityEngine.GUI.skin.label.alignment = UnityEngine.TextAnchor.MiddleLeft;
        UnityEngine.GUI.skin.label.fontSize = 20;
        // Labels sit 40 pixels apart vertically: kills at 100, body shots 140, head shots 180,
        // bullets 220, traps 260.
        UnityEngine.GUI.Label(new UnityEngine.Rect(20, 180, 300, 40), "HEADSHOTS " + HeadShots);
        UnityEngine.GUI.Label(new UnityEngine.Rect(20, 140, 300, 40), "BODYSHOTS " + BodyShots);
        UnityEngine.GUI.Label(new UnityEngine.Rect(20, 100, 300, 40), "KILLS " + TotallKills);
        UnityEngine.GUI.Label(new UnityEngine.Rect(20, 220, 300, 40), "BULLETS FIRED " + BulletsUsed);
        UnityEngine.GUI.Label(new UnityEngine.Rect(20, 260, 300, 40), "JUNGLE TRAPS FOUND " + Trapsfound);
    }
}
