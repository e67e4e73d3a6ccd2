/*
 * Plays each weapon's range through typed commands and checks the scene that the game's scripts
 * leave behind. Play builds a fresh Range, which empties the scene, and runs the commands in
 * order, each followed by one frame. Results are read from the score script's Text fields by
 * reflection and from objects found by name. The Scene base gives every test its own prefs file
 * and captured console, so printed sounds, flashes and intents can be matched in output.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class RangeTests : Scene
{
    /// <summary>
    /// Reads a Text field of the score script by name; a Text whose text was never set gives null,
    /// which the tests expect for counts that no hit touched.
    /// </summary>
    static string Text(MonoBehaviour challenge, string field) => ((Text)challenge.GetType().GetField(field).GetValue(challenge)).text;
    /// <summary>
    /// Gives the first object in the current scene with that name, and throws if there is none.
    /// </summary>
    static GameObject Find(string name) => Engine.Objects.First(o => o.name == name);

    static Range Play(string weapon, params string[] commands)
    {
        var range = new Range(weapon);
        foreach (var command in commands) range.Command(command);
        return range;
    }

    [Fact]
    public void StartShowsTheGameplayAndTheSavedBestAndStartsTheTimer()
    {
        // Saved before the range is built, so this best is already in the prefs file when the
        // round starts.
        PlayerPrefs.SetInt("BestScorePistol", 120);
        var range = Play("pistol", "wait 2");
        Assert.Null(Text(range.challenge, "timer"));
        Assert.True(Find("StartCamera").activeSelf);

        range.Command("start");
        Assert.True(range.challenge.enabled);
        Assert.True(range.gun.activeInHierarchy && Find("HUD").activeSelf && range.targets.All(t => t.activeInHierarchy));
        Assert.False(Find("startbtn").activeSelf || Find("Panelinfo").activeSelf || Find("StartCamera").activeSelf);
        Assert.Equal("120", Text(range.challenge, "BestScorePistolText"));
        Assert.Equal("Time Left:300", Text(range.challenge, "timer"));
    }

    [Fact]
    public void EachBulletCountsOneShot()
    {
        // The first fire comes before start, while the gun is inactive, so Range.Fire spawns no
        // bullet and only two shots count.
        var range = Play("shotgun", "fire", "start", "fire", "fire");
        Assert.Equal("2", Text(range.challenge, "bulletsfiredText"));
    }

    [Fact]
    public void BodyHitScoresFiftyAndHidesTheHitmarkerAfterHalfASecond()
    {
        var range = Play("rifle", "start", "fire body");
        // (-4, 1, 25) is target1's position (i = 1 gives x = 1 * 4 - 8), which Range.Fire passes
        // as the hit point.
        Assert.Contains("hit sound at (-4, 1, 25)", output.ToString());
        Assert.Contains("ScoreFlash: + 50", output.ToString());
        Assert.False(range.targets[0].activeSelf);
        Assert.Equal(new[] { "1", "50", "1", null }, new[] { "TargetsHitText", "ScoreAssaultrifleText", "bodyshotsHitText", "headshotsHitText" }.Select(f => Text(range.challenge, f)));
        Assert.True(range.Hitmarker.GetComponent<RawImage>().enabled);
        // Each command runs its own frames and then one more, so "wait 0.3" runs four frames and
        // "wait 0.1" runs two.
        range.Command("wait 0.3");
        Assert.True(range.Hitmarker.GetComponent<RawImage>().enabled);
        range.Command("wait 0.1");
        Assert.False(range.Hitmarker.GetComponent<RawImage>().enabled);
    }

    [Fact]
    public void HeadShotScoresOneFiftyAndShowsTheMessageForHalfASecond()
    {
        var range = Play("sniper", "start", "fire head");
        Assert.Contains("ScoreFlash: + 150", output.ToString());
        Assert.False(range.targets[0].activeSelf);
        Assert.Equal(new[] { "1", "150", null, "1" }, new[] { "TargetsHitText", "ScoreSniperText", "bodyshotsHitText", "headshotsHitText" }.Select(f => Text(range.challenge, f)));
        Assert.True(range.Hitmarker.GetComponent<RawImage>().enabled && Find("hdshotMsg").activeSelf);
        range.Command("wait 0.4");
        Assert.False(range.Hitmarker.GetComponent<RawImage>().enabled || Find("hdshotMsg").activeSelf);
    }

    [Theory]
    [InlineData("pistol", "Pistol")]
    [InlineData("shotgun", "Shotgun")]
    [InlineData("rifle", "Assaultrifle")]
    [InlineData("sniper", "Sniper")]
    public void RoundEndsWithResultsAndKeepsTheBestOfAllRounds(string weapon, string key)
    {
        // One body hit (50) and one head hit (150) make 200; the plain fire is a miss, so three
        // bullets hit two targets.
        var range = Play(weapon, "start", "fire body", "fire head", "fire", "wait 1");
        Assert.Equal("Time Left:298", Text(range.challenge, "timer"));
        range.Command("wait 300");
        Assert.Equal("Time Up", Text(range.challenge, "timer"));
        Assert.True(Find("EndPanel").activeSelf && Find("Endcam").activeSelf && Find("NewHighScore").activeSelf);
        Assert.False(Find("HUD").activeSelf || range.gun.activeSelf);
        Assert.Equal(new[] { "200", "200", "1", "1", "2", "3", "200" },
            new[] { "ScoreFinal", "BestScoreFinal", "headshotsFinal", "bodyshotsFinal", "TargetsHitFinal", "bulletsfiredFinal", "highscore" }.Select(f => Text(range.challenge, f)));

        // The second round reads a copy of the first round's prefs under a new path, which makes
        // PlayerPrefs load that file afresh, so it starts from the saved best of 200.
        var nextRun = PlayerPrefs.FilePath + ".next";
        File.Copy(PlayerPrefs.FilePath, nextRun);
        PlayerPrefs.FilePath = nextRun;
        range = Play(weapon, "start", "fire body", "wait 300");
        // A 50-point round is below the best of 200, so the best shown and saved stays 200 and
        // NewHighScore stays hidden.
        Assert.Equal(("50", "200"), (Text(range.challenge, "ScoreFinal"), Text(range.challenge, "BestScoreFinal")));
        Assert.False(Find("NewHighScore").activeSelf);
        Assert.Equal(200, PlayerPrefs.GetInt("BestScore" + key));
    }

    [Fact]
    public void ATieWithTheSavedBestIsANewBest()
    {
        PlayerPrefs.SetInt("BestScorePistol", 50);
        Play("pistol", "start", "fire body", "wait 300");
        Assert.True(Find("NewHighScore").activeSelf);
    }

    [Fact]
    public void ResetClearsTheSavedBestForTheNextRound()
    {
        PlayerPrefs.SetInt("BestScoreShotgun", 300);
        // The reset is made in one range and checked in a second one, so it must reach the prefs
        // file.
        Play("shotgun", "reset");
        var range = Play("shotgun", "start");
        Assert.Equal("0", Text(range.challenge, "BestScoreShotgunText"));
    }

    [Fact]
    public void MusicAndItsButtonsSwap()
    {
        var range = Play("pistol", "music off");
        Assert.Equal((false, false, true), (range.music.Music.activeSelf, range.music.MusicOff.activeSelf, range.music.MusicOn.activeSelf));
        range.Command("music on");
        Assert.Equal((true, true, false), (range.music.Music.activeSelf, range.music.MusicOff.activeSelf, range.music.MusicOn.activeSelf));
    }

    [Fact]
    public void ShareStartsASendIntentWithTheSubjectAndText()
    {
        Play("sniper", "share");
        // Carriage returns are removed so that the expected newlines also match on Windows.
        Assert.Contains("startActivity android.content.Intent:\n  setAction(android.intent.action.SEND)\n  setType(text/plain)\n  putExtra(android.intent.extra.SUBJECT, Real Gun Shooting Range)\n  putExtra(android.intent.extra.TEXT, PLAY THIS AWESOME", output.ToString().Replace("\r", ""));
    }
}
