/*
 * Checks the career statistics script against the stub engine: saved counts are drawn as labels at
 * fixed places, a coroutine raises the headshot count only one frame after it starts, and a skin
 * set on the script becomes the GUI skin with font size 20 and middle-left alignment.
 */
using UnityEngine;
using Xunit;

public class ScoreManagerTests : Scene
{
    [Fact]
    public void CareerCountsLoadRiseAfterTheirWaitAndDraw()
    {
        PlayerPrefs.SetFloat("HeadShots", 4);
        PlayerPrefs.SetFloat("Trapsfound", 2);
        var stats = new GameObject("stats").AddComponent<ScoreManager>();
        Frames(1);
        // The count is still 4 after the next frame and is 7 only after the one that follows.
        stats.StartCoroutine(stats.addScore1(3));
        Frames(1);
        Assert.Equal(4, PlayerPrefs.GetFloat("HeadShots"));
        Frames(1);
        Assert.Equal(7, PlayerPrefs.GetFloat("HeadShots"));
        Assert.Contains("[20, 180] HEADSHOTS 7", output.ToString());
        foreach (var label in new[] { "[20, 100] KILLS 0", "[20, 140] BODYSHOTS 0", "[20, 220] BULLETS FIRED 0", "[20, 260] JUNGLE TRAPS FOUND 2" })
            Assert.Contains(label, output.ToString());

        stats.mySkin = new GUISkin();
        Frames(1);
        Assert.Same(stats.mySkin, GUI.skin);
        Assert.Equal((20, TextAnchor.MiddleLeft), (GUI.skin.label.fontSize, GUI.skin.label.alignment));
    }
}
