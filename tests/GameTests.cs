// Plays the game as its start builds it, by the start's own commands, and checks what each job shows.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
    // Every static field of the game as the program starts, taken before the first test plays.
    static readonly Dictionary<FieldInfo, object> firstState = new Dictionary<FieldInfo, object>();

    /// <summary>
    /// Constants and readonly fields are skipped, firstState among them; the snapshot stores
    /// references, so a static list or set comes back as the same instance with whatever it holds
    /// then, and Engine.Load clears the object list anyway.
    /// </summary>
    static GameTests()
    {
        foreach (Type type in typeof(Program).Assembly.GetTypes())
        {
            foreach (FieldInfo field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
            {
                if (!field.IsLiteral && !field.IsInitOnly)
                {
                    firstState[field] = field.GetValue(null);
                }
            }
        }
    }

    /// <summary>
    /// xUnit builds a new instance for each test, so this restore runs before every test; Register
    /// then fills the scene table before any load.
    /// </summary>
    public GameTests()
    {
        // The scripts keep their static fields across loads, so each test starts from the first state.
        foreach (KeyValuePair<FieldInfo, object> field in firstState)
        {
            field.Key.SetValue(null, field.Value);
        }
        Program.Register();
    }

    static void Play(int scene, params string[] lines)
    {
        // Engine.Load's own pass starts the scene's scripts before any command runs.
        Engine.Load(scene);
        Run(lines);
    }

    static void Run(params string[] lines)
    {
        foreach (string line in lines)
        {
            Program.Run(line);
        }
    }

    static GameObject Find(string name)
    {
        // Returns null for a missing name instead of throwing, so tests can assert that an object
        // was destroyed.
        return Engine.objects.Find(obj => obj.name == name);
    }

    static Vector3 Position(string name)
    {
        return Find(name).transform.position;
    }

    static Color ColorOf(string name)
    {
        return Find(name).GetComponent<Renderer>().material.color;
    }

    [Theory]
    [InlineData("start", 1)]
    [InlineData("neverland", 2)]
    public void MenuButtonsLoadTheirLevelWithTheCursorLocked(string button, int scene)
    {
        Play(0, "click " + button);
        Assert.Equal(scene, Engine.scene);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
        Assert.False(Cursor.visible);
    }

    [Fact]
    public void MenuQuitEndsTheProgram()
    {
        // After click quit the loop in Main stops, so click start is never read and the scene
        // stays 0.
        Console.SetIn(new StringReader("click quit\nclick start\n"));
        Program.Main();
        Assert.True(Engine.quit);
        Assert.Equal(0, Engine.scene);
    }

    [Fact]
    public void EscapeLoadsTheMenuAndRestoresMovement()
    {
        Play(1, "enter water", "key Escape");
        Assert.Equal(0, Engine.scene);
        Assert.Equal(CursorLockMode.None, Cursor.lockState);
        Assert.True(Cursor.visible);
        Run("click start", "wait 1", "key W 6");
        // Six frames holding W at 7 per second with deltaTime 1/60 move the player 7 × 6 / 60 =
        // 0.7 along z, so leaving through the menu undid the water's slower speed.
        Assert.Equal(7f * 6 / 60, Position("player").z, 3);
        Assert.Equal(12f, Controller.jump);
        Assert.Equal(50f, Controller.airGravity);
    }

    [Fact]
    public void WalkJumpAndLookFollowTheKeysAndTheMouse()
    {
        // The mouse line sets a yaw of 90 degrees, so the rotation turns forward (0, 0, 1) into
        // (1, 0, 0) and right (1, 0, 0) into (0, 0, -1): six frames of W then of D give x = 0.7
        // and z = -0.7.
        Play(1, "wait 1", "mouse 22.5 0", "key W 6", "key D 6");
        Assert.Equal(90f, Find("player").transform.rotation.eulerAngles.y);
        Assert.Equal(0.7f, Position("player").x, 3);
        Assert.Equal(-0.7f, Position("player").z, 3);
        Run("key Space");
        Assert.True(Position("player").y > 0.3f);
        // Sixty frames are enough to land, and a mouse move of -100 pitches only as far as the
        // clamp of 60 degrees.
        Run("wait 60", "mouse 0 -100");
        Assert.Equal(0f, Position("player").y);
        Assert.Equal(60f, Find("player").transform.rotation.eulerAngles.x);
        // Looking up, forward stays on the floor at full speed.
        Run("mouse 0 100", "key W 6");
        Assert.Equal(0f, Position("player").y);
        Assert.Equal(1.4f, Position("player").x, 3);
    }

    [Fact]
    public void CrosshairIsDrawnCentredAndTheCursorLocked()
    {
        Play(1, "wait 1");
        // 630 = (1280 - 20) / 2 and 350 = (720 - 20) / 2 centre the 20 by 20 crosshair on the
        // stub's screen.
        Assert.Equal(new[] { "aim at (630, 350, 20, 20)" }, GUI.drawn);
        Assert.Equal(CursorLockMode.Locked, Cursor.lockState);
    }

    [Fact]
    public void OSwitchesTheFlashlightOffAndOn()
    {
        Play(1, "key O");
        Light light = Find("flashlight").GetComponent<Light>();
        Assert.False(light.enabled);
        Run("key O");
        Assert.True(light.enabled);
    }

    /// <summary>
    /// Each tile is clicked as many times as its keyClick in the theory below, for example case_a_1
    /// twice and case_a_2 three times, so each tile of the row ends on its key.
    /// </summary>
    const string RowA = "case_a_1 case_a_1 case_a_2 case_a_2 case_a_2 case_a_3 case_a_4 case_a_4 case_a_5 case_a_6 case_a_6 case_a_6";
    const string RowB = "case_b_1 case_b_2 case_b_3 case_b_3 case_b_4 case_b_4 case_b_5 case_b_5 case_b_5 case_b_6 case_b_6 case_b_6";

    static void Click(string names)
    {
        foreach (string name in names.Split(' '))
        {
            Run("click " + name);
        }
    }

    [Fact]
    public void SolvedRowsTurnTheirPadsGreenAndBothOpenTheCage()
    {
        Play(1);
        Click(RowA);
        Assert.Equal(Color.green, ColorOf("pad_1"));
        Assert.Equal(Color.red, ColorOf("pad_2"));
        Assert.NotNull(Find("cage"));
        Click(RowB);
        Assert.Equal(Color.green, ColorOf("pad_2"));
        Assert.Null(Find("cage"));
        // Back through the menu the puzzle starts unsolved, and the same clicks solve it again.
        Run("key Escape", "click start", "wait 1");
        Assert.Equal(Color.red, ColorOf("pad_1"));
        Assert.NotNull(Find("cage"));
        Click(RowA);
        Assert.Equal(Color.green, ColorOf("pad_1"));
    }

    [Fact]
    public void WaterSlowsThePlayerAndTheGroundRestoresIt()
    {
        Play(1, "wait 1", "enter water", "key W 6");
        // 0.2 in six frames is 2 per second in water; six frames on the ground then add 0.7, back
        // to 7 per second.
        Assert.Equal(0.2f, Position("player").z, 3);
        Assert.Equal(5f, Controller.jump);
        Assert.Equal(10f, Controller.airGravity);
        Run("enter ground", "key W 6");
        Assert.Equal(0.9f, Position("player").z, 3);
        Assert.Equal(12f, Controller.jump);
        Assert.Equal(50f, Controller.airGravity);
    }

    [Fact]
    public void TheDoorLoadsNeverland()
    {
        Play(1, "click door");
        Assert.Equal(2, Engine.scene);
    }

    [Fact]
    public void KillZonesReloadNeverlandOnlyOnceRunTriggerIsCrossed()
    {
        Play(2);
        GameObject zone = Find("kill_1");
        Run("enter kill_1");
        // Before the run zone is entered the kill zone does nothing, so the same object is still
        // loaded; afterwards kill_2 reloads Neverland, whose fresh kill_1 starts inactive.
        Assert.Same(zone, Find("kill_1"));
        Run("enter run", "enter kill_2");
        Assert.Equal(2, Engine.scene);
        Assert.NotSame(zone, Find("kill_1"));
        Assert.False(Find("kill_1").activeSelf);
    }

    [Fact]
    public void TheChaserStepsToItsEndPointAndStops()
    {
        Play(2, "wait 1");
        Assert.Equal(-9.86f, Position("chaser").z, 3);
        // 400 frames are ample to reach z = 30, and MoveTowards returns the target exactly once it
        // is within one step, so the position equals 30.
        Run("wait 400");
        Assert.Equal(30f, Position("chaser").z);
    }

    [Fact]
    public void TheMonsterAppearsAndTheLightGoesWhenThePlayerEnters()
    {
        Play(2);
        Assert.False(Find("monster").activeSelf);
        Run("enter monster_zone");
        Assert.True(Find("monster").activeSelf);
        Assert.Null(Find("sun"));
    }

    [Fact]
    public void TheDarkZoneTurnsTheFlashlightOffUntilOIsReleased()
    {
        Play(2, "enter dark");
        Assert.False(Find("flashlight").activeSelf);
        Run("key O");
        Assert.True(Find("flashlight").activeSelf);
    }

    static List<GameObject> Drops()
    {
        return Engine.objects.FindAll(obj => obj.name == "drop(Clone)");
    }

    [Fact]
    public void TheFirstWStartsTheRainInItsArea()
    {
        // key W is two frames, held and then released, and wait 28 adds 28: thirty frames in all.
        Play(2, "key W", "wait 28");
        Assert.Equal(4, Drops().Count);
        foreach (GameObject drop in Drops())
        {
            Vector3 at = drop.transform.position;
            Assert.InRange(at.x, 16.5f, 21.5f);
            Assert.InRange(at.z, -42f, 124f);
            Assert.Equal(15.5f, at.y);
        }
    }

    [Fact]
    public void TheWallAppearsWhenAnythingEnters()
    {
        Play(2);
        Assert.False(Find("wall").activeSelf);
        // The drop is the entering object, so this zone reacts to objects other than the player.
        Run("enter pass drop");
        Assert.True(Find("wall").activeSelf);
    }

    [Fact]
    public void ThePlayerReachingTheFinishEndsTheGame()
    {
        Play(2, "enter finish");
        Assert.True(Engine.quit);
    }

    [Theory]
    [InlineData("Case_A_1", 2, "blue", "yellow", "red")]
    [InlineData("Case_A_2", 3, "red", "green", "yellow")]
    [InlineData("Case_A_3", 1, "yellow", "gray", "black")]
    [InlineData("Case_A_4", 2, "green", "yellow", "red")]
    [InlineData("Case_A_5", 1, "yellow", "black", "cyan")]
    [InlineData("Case_A_6", 3, "cyan", "blue", "yellow")]
    [InlineData("Case_B_1", 1, "cyan", "yellow", "blue")]
    [InlineData("Case_B_2", 1, "cyan", "red", "gray")]
    [InlineData("Case_B_3", 2, "yellow", "cyan", "green")]
    [InlineData("Case_B_4", 2, "green", "cyan", "yellow")]
    [InlineData("Case_B_5", 3, "gray", "blue", "cyan")]
    [InlineData("Case_B_6", 3, "yellow", "red", "cyan")]
    public void EachTileCyclesItsColoursAndOneClickSetsItsKey(string tile, int keyClick, string first, string second, string third)
    {
        Play(1);
        string name = tile.ToLower();
        // "Case_A_1".Substring(4) is "_A_1", so the field read is key_A_1, the tile class's static
        // flag.
        FieldInfo key = typeof(Program).Assembly.GetType(tile).GetField("key" + tile.Substring(4));
        string[] colours = { first, second, third };
        Assert.Equal("white", ColorOf(name).ToString());
        for (int click = 1; click <= 4; click++)
        {
            Run("click " + name);
            Assert.Equal(colours[(click - 1) % 3], ColorOf(name).ToString());
            // The key is set only while the click count matches keyClick modulo 3: for keyClick 1,
            // clicks 1 and 4 set it; for keyClick 3, only click 3, as 3 % 3 = 0.
            Assert.Equal(click % 3 == keyClick % 3, (bool)key.GetValue(null));
        }
    }

    [Fact]
    public void APadStaysGreenOnceLatchedAndOnePadLeavesTheCage()
    {
        Play(1);
        Click(RowB + " case_b_1");
        // The extra click moves case_b_1 off its key, yet pad 2 stays green; with only pad 2 open
        // the cage remains.
        Assert.False(Case_B_1.key_B_1);
        Assert.Equal(Color.green, ColorOf("pad_2"));
        Assert.True(Signal_light_2.exit_open_2);
        Assert.NotNull(Find("cage"));
    }

    [Fact]
    public void PitchIsClampedFromMinusXToY()
    {
        Play(1);
        // With clampAngle (30, 50) the pitch is held from -30 to 50: x bounds it below zero and y
        // above.
        Find("player").GetComponent<Controller>().clampAngle = new Vector2(30f, 50f);
        Run("mouse 0 100");
        Assert.Equal(-30f, Find("player").transform.rotation.eulerAngles.x);
        Run("mouse 0 -100");
        Assert.Equal(50f, Find("player").transform.rotation.eulerAngles.x);
    }

    [Fact]
    public void JumpsStartOnlyFromTheFloorAndTheAirIgnoresInput()
    {
        // Both runs span nine frames after the jump starts, 2 + 7 and 2 + 2 + 5; equal heights
        // mean the second Space did nothing in the air, and z = 0 means W did not move the player
        // there.
        Play(1, "wait 1", "key Space", "wait 7");
        float height = Position("player").y;
        Play(1, "wait 1", "key Space", "key Space", "key W 4");
        Assert.Equal(height, Position("player").y);
        Assert.Equal(0f, Position("player").z);
    }

    [Fact]
    public void PlayerOnlyTriggersIgnoreOtherColliders()
    {
        // The door's plain Collider enters, so water and ground leave the speed as it was: 7 at
        // first, then the 2 set by hand.
        Play(1, "enter water door");
        Assert.Equal(7f, Controller.speedMove);
        Controller.speedMove = 2f;
        Run("enter ground door");
        Assert.Equal(2f, Controller.speedMove);
        Play(2, "enter run");
        GameObject monster = Find("monster");
        Run("enter kill_1 drop", "enter monster_zone drop", "enter dark drop", "enter finish drop");
        Assert.Same(monster, Find("monster"));
        Assert.False(monster.activeSelf);
        Assert.True(Find("flashlight").activeSelf);
        Assert.False(Engine.quit);
    }

    [Fact]
    public void RainStartsOnceAndNotAgainAfterAReload()
    {
        // Two presses take 2 + 2 frames and wait 26 makes 30, the same span as the single press,
        // and still only four drops fall; after the reload the same thirty frames drop none.
        Play(2, "key W", "key W", "wait 26");
        Assert.Equal(4, Drops().Count);
        Play(2, "key W", "wait 28");
        Assert.Empty(Drops());
    }

    [Fact]
    public void UnreadableLinesAreReportedAndTheNextLineRuns()
    {
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        Play(1, "jump", "click nothing", "wait", "click door");
        // jump is no command, nothing is no object and wait lacks its count, so three lines are
        // reported, while click door still loads scene 2.
        Assert.Equal(3, errors.ToString().Split('\n', StringSplitOptions.RemoveEmptyEntries).Length);
        Assert.Equal(2, Engine.scene);
    }
}
