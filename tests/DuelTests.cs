/*
 * Drives the duel through Duel.Play as typed input lines would, then checks the captured log and
 * the objects of the rebuilt scene. xUnit makes a new instance for each test, so the constructor
 * resets the shared statics and reloads scene "1" first. The assembly attribute stops parallel
 * runs, because the engine, the scene and the input are all static.
 */
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the duel as the README does, from a fresh load of scene "1", and plays it
// with input lines as a player types them.
public class DuelTests
{
    readonly StringWriter log = new StringWriter();

    public DuelTests()
    {
        // Statics survive a load; these are set back to what a newly started program holds.
        main.direction = 3;
        // MoveShots reads direction2 to pick a new shot's heading from Duel.ways, where 0 is up.
        main.direction2 = main2p.direction2 = 0;
        // These outlive a scene load, so a test that stopped on an end screen would otherwise
        // carry its flags into the next one.
        spacebutton.harryIsDead = spacebutton2.voldemortIsDead = spacebutton.controls = spacebutton2.controls = false;
        Duel.Start(log);
    }

    /// <summary>
    /// Each line is one frame of 0.1 s, or a "wait" run of such frames. Only the last status is
    /// returned, and null when there are no lines.
    /// </summary>
    string Play(params string[] lines)
    {
        string status = null;
        foreach (var line in lines) status = Duel.Play(line);
        return status;
    }
    string Log => log.ToString();
    void ClearLog() => log.GetStringBuilder().Clear();
    static bool Shown(GameObject obj) => obj.GetComponent<SpriteRenderer>().enabled;
    static GameObject Find(string name) => Engine.Scene.FirstOrDefault(o => o.name == name);
    static main PlayerOne => Scene1.playerOne.GetComponent<main>();
    static main2p PlayerTwo => Scene1.playerTwo.GetComponent<main2p>();

    [Fact]
    public void ControlsScreenStopsTimeAndCastingUntilSpace()
    {
        Play("", "g", "", "i", "wait 1");
        Assert.True(Shown(Scene1.controls));
        Assert.Equal(0, Time.timeScale);
        Assert.DoesNotContain("hit at", Log);
        // Time.time is not reset between tests, so the check that time runs again compares against
        // this value.
        var before = Time.time;

        Play("space", "", "g");
        Assert.False(Shown(Scene1.controls));
        Assert.True(Time.time > before);
        Assert.Contains("+ p1 hit at", Log);
    }

    [Fact]
    public void PlayerOneCastsEachSpellWithItsOwnCooldownAndAim()
    {
        Play("space", "g");
        Assert.Contains("p1 hitSound plays", Log);
        Assert.Contains("+ p1 hit at (-3.2, 0)", Log);
        Assert.Contains("+ p1 lighting at (-3.2, 0)", Log);

        ClearLog();
        // In this stub GetKeyDown holds only when the key was not held the frame before, so the
        // blank lines release keys to press them anew. The "w g" frame must spawn no new hit.
        Play("", "w g", "", "w h");
        Assert.DoesNotContain("+ p1 hit", Log);
        Assert.Contains("+ p1 expeHit at (-4, 1.7)", Log);
        Assert.Contains("+ expeImage at", Log);
        Assert.Contains("p1 spellSound plays", Log);

        ClearLog();
        Play("wait 0.5", "a j", "", "s g");
        Assert.Contains("+ p1 sempraHit at (-5.52, 0)", Log);
        Assert.Contains("+ sempraImage at (-4, 1)", Log);
        Assert.Contains("+ p1 hit at (-4, -1)", Log);
    }

    [Fact]
    public void PlayerTwoCastsWithEitherKeyAndArrowAim()
    {
        // Key names are the line's words as typed, so "[1]" is held as that exact string.
        Play("space", "[1]");
        Assert.Contains("p2 hitSound plays", Log);
        Assert.Contains("+ p2 hit at (3.08, 0)", Log);
        Assert.Contains("+ p2 lighting at (3.08, 0)", Log);

        ClearLog();
        Play("", "down o", "", "p");
        Assert.Contains("+ p2 crucioHit at (4, -1.6)", Log);
        Assert.Contains("+ crucioImage at (4, 1)", Log);
        Assert.Contains("+ p2 kedabraHit at (4, -1.6)", Log);
        Assert.Contains("+ kedabraImage at (4, 1)", Log);

        ClearLog();
        Play("", "right [3]", "", "i");
        Assert.DoesNotContain("kedabraHit", Log);
        Assert.Contains("+ p2 hit at (4.92, 0)", Log);
    }

    [Fact]
    public void PlayerOneHitLosesLifeIsPushedFlashesAndShowsItsBar()
    {
        // Each 0.1 s frame moves a shot one unit, so "wait 0.7" carries the kedabra shot seven
        // units on. The hit takes player one's vida from 20 to 15 and x from -4 to -6.
        Play("space", "p", "wait 0.7");
        Assert.Equal(15, PlayerOne.vida);
        Assert.Equal(-6, Scene1.playerOne.transform.position.x);
        Assert.Contains("- p2 kedabraHit", Log);
        Assert.Contains("+ smoke at (-3.4, 0)", Log);
        Assert.Contains("p1 tinted RGBA(1, 0, 0, 1)", Log);
        Play("wait 0.3");
        Assert.Equal(Color.white, Scene1.playerOne.GetComponent<SpriteRenderer>().color);
        Assert.Equal(new[] { 15 }, Enumerable.Range(1, 20).Where(n => Shown(Scene1.barOne[n])));
    }

    [Fact]
    public void PlayerOneTakesDamageAndPushByShotLayer()
    {
        Play("space", "i", "wait 0.7");
        // From 20 and x -4, a hit takes 1 and pushes 1, to (19, -5). The crucio then takes 2 more
        // and pushes 2 more, to (17, -7).
        Assert.Equal((19, -5f), (PlayerOne.vida, Scene1.playerOne.transform.position.x));
        Play("o", "wait 0.9");
        Assert.Equal((17, -7f), (PlayerOne.vida, Scene1.playerOne.transform.position.x));
    }

    [Fact]
    public void CrucioStunsPlayerTwoForThreeSeconds()
    {
        Play("space", "h", "wait 0.7");
        Assert.Equal(18, PlayerTwo.vida);
        Assert.Equal(6, Scene1.playerTwo.transform.position.x);
        Assert.True(Shown(Scene1.stunMarker));
        Assert.Equal(new[] { 18 }, Enumerable.Range(1, 20).Where(n => Shown(Scene1.barTwo[n])));

        Play("i", "", "o");
        Assert.DoesNotContain("+ p2 hit", Log);
        Assert.DoesNotContain("+ p2 crucioHit", Log);

        Play("wait 3", "i");
        Assert.False(Shown(Scene1.stunMarker));
        Assert.Contains("+ p2 hit", Log);
    }

    [Fact]
    public void PlayerTwoTakesDamageAndPushByShotLayer()
    {
        Play("space", "g", "wait 0.7");
        Assert.Equal((19, 5f), (PlayerTwo.vida, Scene1.playerTwo.transform.position.x));
        Assert.Contains("+ smoke at (3.4, 0)", Log);
        Play("j", "wait 0.9");
        // The sempra takes 5 and pushes 2, from (19, 5) to (14, 7), and unlike the crucio it
        // leaves no stun.
        Assert.Equal((14, 7f), (PlayerTwo.vida, Scene1.playerTwo.transform.position.x));
        Assert.False(Shown(Scene1.stunMarker));
    }

    [Fact]
    public void PlayerOneDeathShowsPlayerTwosEndScreenAndSpaceRestarts()
    {
        // Each kedabra takes 5, so four of them bring player one from 20 to 0.
        Play("space", "p", "wait 1.5", "p", "wait 1.5", "p", "wait 1.5", "p", "wait 1.2");
        Assert.DoesNotContain(Scene1.playerOne, Engine.Scene);
        Assert.Contains("p1 dyingSound plays", Log);
        Assert.Contains("+ p1 death at (-10, 0)", Log);
        Assert.True(Shown(Scene1.emptyBarOne));
        Assert.False(Scene1.normalSong.isPlaying);
        Assert.True(Scene1.finalSongTwo.isPlaying);

        ClearLog();
        Play("i");
        Assert.DoesNotContain("+ p2 hit", Log);
        Assert.False(Shown(Scene1.endScreenTwo));
        Play("wait 1.5");
        Assert.True(Shown(Scene1.endScreenTwo));
        Assert.Equal(0, Time.timeScale);
        Assert.Contains("- p1 death", Log);
        Assert.DoesNotContain("final song plays", Log);

        var status = Play("space", "");
        Assert.Contains("scene 1 loaded", Log);
        // The text before the first space is the t= part, which is dropped because Time.time
        // carries over between tests.
        Assert.Equal("p1 vida 20 at (-4, 0) p2 vida 20 at (4, 0)", status.Substring(status.IndexOf(' ') + 1));
        Assert.False(Shown(Scene1.emptyBarOne));
    }

    [Fact]
    public void PlayerTwoDeathEvenByOverkillShowsEndScreenAndNewRoundStartsClean()
    {
        // The crucio's 2 and four sempras at 5 each take 22 from 20, which leaves -2.
        Play("space", "h", "wait 1.5", "j", "wait 1.5", "j", "wait 1.5", "j", "wait 1.5", "j", "wait 1.5");
        Assert.Equal(-2, PlayerTwo.vida);
        Assert.DoesNotContain(Scene1.playerTwo, Engine.Scene);
        Assert.True(Shown(Scene1.emptyBarTwo));
        Assert.True(Scene1.finalSongOne.isPlaying);
        ClearLog();
        Play("g", "wait 1.5");
        Assert.DoesNotContain("+ p1 hit", Log);
        Assert.DoesNotContain("final song plays", Log);
        Assert.True(Shown(Scene1.endScreenOne));
        Assert.Equal(0, Time.timeScale);

        // The space that restarts is used up on the end screen, so the new round's controls screen
        // still swallows g until its own space.
        Play("space", "", "", "g", "wait 0.5");
        Assert.True(Shown(Scene1.controls));
        Assert.False(Shown(Scene1.emptyBarTwo));
        Assert.Equal(new[] { 20 }, Enumerable.Range(1, 20).Where(n => Shown(Scene1.barTwo[n])));
        Assert.DoesNotContain("+ p1 hit", Log);
        Play("space", "", "g");
        Assert.Contains("+ p1 hit", Log);
    }

    [Fact]
    public void PillarEatsShotsAndPuffsSmoke()
    {
        // Player one's last cast faces right; the smoke still goes where player two's shots came in.
        Play("space", "g", "up i", "", "up p", "wait 0.2");
        Assert.Contains("- p2 hit at (4, 3.2)", Log);
        Assert.Contains("- p2 kedabraHit", Log);
        // Both of player two's upward shots reach the pillar, so the same smoke line appears
        // exactly twice and no vida is lost.
        Assert.Equal(2, Log.Split('\n').Count(line => line == "+ smoke at (4, 2.2)"));
        Assert.Equal((20, 20), (PlayerOne.vida, PlayerTwo.vida));
        Play("wait 1");
        Assert.Contains("- smoke at (4, 2.2)", Log);
    }

    [Fact]
    public void ShortLivedObjectsGoAfterTheirTime()
    {
        // The 30 s of frames before space pass on the controls screen, where timeScale is 0, so
        // they add no game time.
        Play("wait 30", "space", "g", "wait 0.3");
        Assert.Contains(Scene1.blackBlock, Engine.Scene);
        Assert.NotNull(Find("p1 lighting"));
        Assert.Equal("(-4, 1)", Find("p1 intro text").transform.position.ToString());
        Assert.Equal("(4, 1)", Find("p2 intro text").transform.position.ToString());
        Play("wait 0.2");
        Assert.Null(Find("p1 lighting"));

        Play("wait 2.6");
        Assert.Null(Find("p1 intro text"));
        // Summing the waits after the g frame, the black block is still there at 25.3 s and gone
        // by 25.6 s.
        Play("wait 22.2");
        Assert.Contains(Scene1.blackBlock, Engine.Scene);
        Play("wait 0.3");
        Assert.DoesNotContain(Scene1.blackBlock, Engine.Scene);
    }
}
