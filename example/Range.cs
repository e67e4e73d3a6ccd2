// Does the engine's part for one weapon's range: loads the range as its scene holds it, runs its
// frames and hands on the player's typed commands to the game's scripts.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Range
{
    /// <summary>
    /// Seconds of game time per frame; a wait of N seconds runs N / FrameLength frames, rounded.
    /// </summary>
    public const float FrameLength = 0.1f;

    /// <summary>
    /// Maps each weapon word to its score script, the scripts put on its bullet, body-hit and
    /// head-hit prefabs, and its start-screen method; an unknown word throws in the constructor, so
    /// callers check IsWeapon first.
    /// </summary>
    static readonly Dictionary<string, (Type challenge, Type bullet, Type bodyhit, Type headhit, Action<startchallenge> start)> weapons = new()
    {
        ["pistol"] = (typeof(pistolchallenge), typeof(challengeAddBullet), typeof(hitnormalpistol), typeof(hitheadpistol), s => s.StartGamePistol()),
        ["shotgun"] = (typeof(shotgunchallenge), typeof(addshotgunbullet), typeof(hitnormalshotgun), typeof(hitheadshotgun), s => s.StartGameShotgun()),
        ["rifle"] = (typeof(AssaultrifleChallenge), typeof(addassualtbullet), typeof(hitnormalm16), typeof(hitheadm16), s => s.StartGameAssaultrifle()),
        ["sniper"] = (typeof(sniperchallenge), typeof(addsniperbullet), typeof(hitnormalsniper), typeof(hitheadsniper), s => s.StartGameSniper()),
    };

    public readonly MonoBehaviour challenge;
    public readonly startchallenge startScreen;
    public readonly MusicOnOff music;
    public readonly ShareApp share;
    public readonly GameObject gun, bullet, stats, Hitmarker, GameCanvas;
    /// <summary>
    /// The three targets from left to right; Fire aims at the first one still active.
    /// </summary>
    public readonly List<GameObject> targets = new();
    readonly Action<startchallenge> startGame;

    public static bool IsWeapon(string weapon) => weapons.ContainsKey(weapon);

    /// <summary>
    /// Builds the scene in order: NewScene first clears any earlier range, and the score object
    /// exists before the start screen is handed it.
    /// </summary>
    public Range(string weapon)
    {
        var scripts = weapons[weapon];
        startGame = scripts.start;
        Engine.NewScene();

        GameCanvas = new GameObject("GameCanvas") { tag = "GameCanvas" };
        // The headshot message starts inactive under the tagged canvas, and headmsg only toggles
        // it.
        GameCanvas.AddComponent<headmsg>().hdshotMsg = Place("hdshotMsg", GameCanvas, false);
        var scoreObject = new GameObject("ScoreManager") { tag = "scoremanagerRange" };
        challenge = (MonoBehaviour)scoreObject.AddComponent(scripts.challenge);
        // While disabled, the score script gets no Start or Update; the tests expect the start
        // command to enable it.
        challenge.enabled = false;
        var HUD = Place("HUD", null, false);
        gun = Place("gun", null, false);
        // Sets a public field of the weapon's score script by reflection; a name that the type
        // lacks makes GetField return null and the call throw.
        void Set(string field, object value) => scripts.challenge.GetField(field).SetValue(challenge, value);
        var EndPanel = Place("EndPanel", null, false);
        var NewHighScore = Place("NewHighScore", null, false);
        Set("Endcam", Place("Endcam", null, false));
        Set("EndPanel", EndPanel);
        Set("NewHighScore", NewHighScore);
        foreach (var field in scripts.challenge.GetFields().Where(f => f.FieldType == typeof(Text)))
        {
            // Each Text field gets an active object whose visibility follows its parent: names
            // ending in Final (ScoreFinal) go under EndPanel, highscore goes under NewHighScore,
            // timer goes under the canvas, and all others, such as bulletsfiredText, go under HUD.
            var parent = field.Name.EndsWith("Final") ? EndPanel : field.Name == "highscore" ? NewHighScore : field.Name == "timer" ? GameCanvas : HUD;
            Set(field.Name, Place(field.Name, parent, true).AddComponent<Text>());
        }
        Set("stufftodisable", new[] { HUD, gun });

        Hitmarker = new GameObject("Hitmarker") { tag = "Hit" };
        Hitmarker.AddComponent<RawImage>().enabled = false;

        var Targets = Place("Targets", null, false);
        // Kept out of the scene, these prefabs run their scripts only in copies made from them.
        var bodyhit = Prefab("bodyhit", scripts.bodyhit);
        var headhit = Prefab("headhit", scripts.headhit);
        for (int i = 1; i <= 3; i++)
        {
            var target = Place("target" + i, Targets, true);
            // x = i * 4 - 8 puts the targets at -4, 0 and 4, all at height 1 and 25 units ahead.
            target.transform.position = new Vector3(i * 4 - 8, 1, 25);
            // Both hit receivers sit on the same object; Fire picks which one is handed the hit.
            var body = target.AddComponent<Hit_Normal>();
            (body.target, body.bodyhit) = (target, bodyhit);
            var head = target.AddComponent<HitheadRange>();
            (head.target, head.headhit) = (target, headhit);
            targets.Add(target);
        }
        bullet = Prefab("bullet", scripts.bullet);
        bullet.AddComponent<AS_Bullet>();

        startScreen = new GameObject("StartScreen").AddComponent<startchallenge>();
        startScreen.startbtn = new GameObject("startbtn");
        startScreen.Panelinfo = new GameObject("Panelinfo");
        startScreen.StartCamera = Place("StartCamera", null, false);
        startScreen.ScoreManager = scoreObject;
        startScreen.stufftodisable = new[] { HUD, gun, Targets };

        music = new GameObject("MusicOnOff").AddComponent<MusicOnOff>();
        music.Music = new GameObject("Music");
        music.MusicOff = new GameObject("MusicOff");
        music.MusicOn = Place("MusicOn", null, false);
        share = new GameObject("ShareApp").AddComponent<ShareApp>();
        stats = Place("stats", null, false);
        stats.AddComponent<ScoreManager>();
        // One frame runs before any command, so each active script has run Start.
        Engine.Frame(FrameLength);
    }

    static GameObject Place(string name, GameObject parent, bool active)
    {
        var placed = new GameObject(name);
        placed.transform.parent = parent?.transform;
        placed.SetActive(active);
        return placed;
    }

    static GameObject Prefab(string name, Type script)
    {
        var prefab = Engine.Prefab(name);
        prefab.AddComponent(script);
        return prefab;
    }

    /// <summary>Hands on one command, then runs one frame.</summary>
    public void Command(string line)
    {
        // The appended empty string fills the second slot for one-word commands, so "fire" matches
        // ("fire", ""); words after the second are ignored.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries).Append("").ToArray();
        switch (words[0], words[1])
        {
            case ("start", ""): startGame(startScreen); break;
            case ("fire", ""): Fire(null); break;
            case ("fire", "body"): Fire(target => target.GetComponent<Hit_Normal>()); break;
            case ("fire", "head"): Fire(target => target.GetComponent<HitheadRange>()); break;
            // frames = round(seconds / 0.1), so "wait 0.3" runs 3 frames and a negative value runs
            // none; the frame after the switch comes on top.
            case ("wait", var text) when float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out var seconds):
                for (int frames = (int)Math.Round(seconds / FrameLength); frames > 0; frames--) Engine.Frame(FrameLength);
                break;
            case ("music", "on"): music.OnMusic(); break;
            case ("music", "off"): music.OffMusic(); break;
            case ("share", ""): share.shareText(); break;
            // reset is found at run time on whichever score script was chosen; a script without it
            // throws.
            case ("reset", ""): ((dynamic)challenge).reset(); break;
            case ("stats", ""): stats.SetActive(true); break;
            case ("show", ""): Show(); break;
            default:
                Console.WriteLine("commands: start, fire, fire body, fire head, wait N, music on, music off, share, reset, stats, show, quit");
                break;
        }
        Engine.Frame(FrameLength);
        // "stats" turns the object on just before this command's frame and this line hides it
        // again, so it runs for that one frame only.
        stats.SetActive(false);
    }

    /// <summary>While the gun is out, spawns a bullet; a part hit is the first standing target's.</summary>
    void Fire(Func<GameObject, AS_BulletHiter> part)
    {
        // Before start the gun is inactive, so no bullet is spawned and nothing is hit.
        if (!gun.activeInHierarchy) return;
        var shot = UnityEngine.Object.Instantiate(bullet, gun.transform.position, gun.transform.rotation).GetComponent<AS_Bullet>();
        // Hit targets go inactive, so each shot lands on the next standing one in list order; when
        // none is left, or on a plain fire, the bullet only misses.
        var target = targets.FirstOrDefault(t => t.activeInHierarchy);
        if (part != null && target != null)
            part(target).OnHit(new RaycastHit { point = target.transform.position }, shot);
    }

    void Show()
    {
        // Objects without a RawImage pass, since the null-conditional gives null rather than
        // false; an object with a Text prints as "name: text".
        foreach (var shown in Engine.Objects.Where(o => o.activeInHierarchy && o.GetComponent<RawImage>()?.enabled != false))
            Console.WriteLine(shown.GetComponent<Text>() is Text text ? shown.name + ": " + text.text : shown.name);
    }
}
