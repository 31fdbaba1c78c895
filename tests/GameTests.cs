/*
 * Checks the scene that Game.Build sets up by driving it with Game.Run commands, then reading
 * components and PlayerPrefs directly. Step counts stand for time at 0.02 seconds a step, so a
 * 10-second bar takes 500 steps. Each test rebuilds the scene, but PlayerPrefs keeps values such
 * as CurrentClip between tests.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The engine stand-in keeps static state: the scene, the time and PlayerPrefs.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test loads the scene that play builds and drives it with play's own commands.
public class GameTests
{
    private static GameObject Find(string name) => Game.Find(name);

    private static void Run(params string[] commands)
    {
        foreach (string command in commands)
        {
            // A null reply is required, so a typo or a missing object fails the test at that
            // command rather than passing unnoticed.
            Assert.Null(Game.Run(command));
        }
    }

    private static void AssertVector(float x, float y, Vector3 v)
    {
        Assert.Equal(x, v.x, 3);
        Assert.Equal(y, v.y, 3);
    }

    private static void Steps(int n) => Run("step " + n);

    [Fact]
    public void JoystickGivesOffsetOverRadiusHeldToLengthOne()
    {
        Game.Build(1);
        VJHandler stick = Find("joystick_1").GetComponent<VJHandler>();
        // joystick_1 sits at (-400, -300) with radius 100: (30, -40) gives (0.3, -0.4), length
        // 0.5, kept; (120, 160) gives (1.2, 1.6), length 2, cut to (0.6, 0.8).
        Run("drag 1 30 -40");
        AssertVector(0.3f, -0.4f, stick.InputDirection);
        Run("drag 1 120 160");
        AssertVector(0.6f, 0.8f, stick.InputDirection);
        Run("up 1");
        AssertVector(0, 0, stick.InputDirection);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void DragSetsVelocityMovesAndTurnsTheSharkWhichDriftsOnceReleased(int player)
    {
        Game.Build(2);
        GameObject shark = Find("shark_" + player);
        float x = shark.transform.position.x;
        // The first step runs Awake and Start. Speed 50 times input (-0.5, 0) is a velocity of
        // (-25, 0), which moves the shark -25 × 0.02 = -0.5 in one step.
        Run("step 1", "drag " + player + " -50 0", "step 1");
        AssertVector(-25, 0, shark.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(x - 0.5f, shark.transform.position.x, 3);
        Assert.True(shark.GetComponent<SpriteRenderer>().flipX);
        // After release the velocity stays, and four more steps add 4 × -0.5 = -2, for -2.5 in
        // all.
        Run("up " + player, "step 4");
        AssertVector(-25, 0, shark.GetComponent<Rigidbody2D>().velocity);
        Assert.Equal(x - 2.5f, shark.transform.position.x, 3);
    }

    [Fact]
    public void FacingHoldsWhileTheEatAnimationPlays()
    {
        Game.Build(1);
        SpriteRenderer sprite = Find("shark_1").GetComponent<SpriteRenderer>();
        Run("step 1", "touch shark_1 fish_1", "step 1", "drag 1 -50 0", "step 1");
        Assert.False(sprite.flipX);
        // (int)(0.5 / 0.02) + 1 = 26 steps, 0.52 seconds, outlast the eat state, after which the
        // left drag shows in flipX.
        Steps((int)(Animator.stateLength / PlayerLoop.fixedDeltaTime) + 1);
        Assert.True(sprite.flipX);
    }

    [Fact]
    public void AnEnemyThatTouchesASharkIsEatenAndPlaysTheNextClip()
    {
        Game.Build(1);
        GameObject shark = Find("shark_1");
        mymove fish = shark.GetComponent<mymove>();
        AudioSource audio = shark.GetComponent<AudioSource>();
        // 200 steps are 4 of the bar's 10 seconds, leaving 0.6; the test expects the meal to add 2
        // / waitTime = 0.2, and clip 290 to be followed by 291.
        Steps(200);
        PlayerPrefs.SetInt("CurrentClip", 290);
        Run("touch shark_1 fish_1");
        Assert.Null(Find("fish_1"));
        Assert.True(shark.GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("eat"));
        Assert.Equal("baby_shark (291)", audio.clip.name);
        Assert.True(audio.isPlaying);
        Assert.Equal(291, PlayerPrefs.GetInt("CurrentClip"));
        Assert.Equal(0.6f + 2 / fish.waitTime, fish.cooldown.fillAmount, 3);
        Run("touch fish_2 shark_1");
        Assert.Equal("baby_shark (1)", audio.clip.name);
        Assert.Equal(1, PlayerPrefs.GetInt("CurrentClip"));
        Run("touch shark_1 coral_1");
        Assert.NotNull(Find("coral_1"));
        Assert.Equal(2, fish.eat);
    }

    [Fact]
    public void EveryTwentiethMealUpToTheTwoHundredthGrowsTheShark()
    {
        Game.Build(1);
        mymove shark = Find("shark_1").GetComponent<mymove>();
        AudioSource audio = shark.GetComponent<AudioSource>();
        for (int i = 1; i <= 19; i++)
        {
            Run("touch shark_1 fish_" + i);
        }
        AssertVector(1, 1, shark.transform.localScale);
        Run("touch shark_1 fish_20");
        Assert.Equal("grow", audio.clip.name);
        AssertVector(3, 3, shark.transform.localScale);
        Assert.Equal(46, shark.speed);
        // Setting eat skips ahead: the next touch is meal 200, which grows the shark from 3 to 5,
        // and meal 220 after it grows it no more.
        shark.eat = 199;
        Run("touch shark_1 fish_21");
        AssertVector(5, 5, shark.transform.localScale);
        shark.eat = 219;
        Run("touch shark_1 fish_22");
        Assert.NotEqual("grow", audio.clip.name);
        AssertVector(5, 5, shark.transform.localScale);
        Assert.Equal(42, shark.speed);
    }

    [Theory]
    [InlineData(1)]
    [InlineData(2)]
    public void AnEmptyBarKillsTheSharkHalfASecondAfterTheDiedSoundPlayedOnce(int player)
    {
        Game.Build(2);
        GameObject shark = Find("shark_" + player);
        AudioSource audio = shark.GetComponent<AudioSource>();
        // With a 10-second bar, 500 steps; after 499 it has not run out, and by step 502 the died
        // sound and animator state 2 have come.
        Steps(499);
        Assert.True(Find("bar_" + player).GetComponent<Image>().fillAmount > 0);
        Assert.Null(audio.lastOneShot);
        Steps(3);
        Assert.Equal("died", audio.lastOneShot.name);
        Assert.Equal(2, shark.GetComponent<Animator>().GetInteger("state"));
        // The shark is still there after 525 steps and gone after 526. Both bars drain together,
        // so both sharks go and Shark falls from 2 to 0.
        Steps(23);
        Assert.Equal(1, audio.oneShots);
        Assert.NotNull(Find("shark_" + player));
        Steps(1);
        Assert.Null(Find("shark_" + player));
        Assert.Equal(0, PlayerPrefs.GetInt("Shark"));
    }

    [Fact]
    public void TwoPlayersWakeTheSecondSharkAndJoystickOnePlayerLeavesThemOff()
    {
        Game.Build(2);
        Run("step 1", "touch shark_2 fish_1");
        Assert.True(Find("joystick_2").activeSelf);
        Assert.Null(Find("fish_1"));
        Assert.True(Find("shark_2").GetComponent<Animator>().GetCurrentAnimatorStateInfo(0).IsName("eat2"));
        Game.Build(1);
        Steps(1);
        Assert.False(Find("shark_2").activeSelf);
        Assert.False(Find("joystick_2").activeSelf);
    }

    [Fact]
    public void RetryShowsOnlyOnceBothSharksAreGone()
    {
        Game.Build(2);
        Run("step 1", "touch shark_1 wall_left", "step 1");
        Assert.Null(Find("shark_1"));
        Assert.Equal(1, PlayerPrefs.GetInt("Shark"));
        Assert.False(Find("retry").activeSelf);
        Steps(530);
        Assert.Null(Find("shark_2"));
        Assert.True(Find("retry").activeSelf);
    }

    [Fact]
    public void CoralsSwayAroundTheirOwnPoseOverTheirPeriod()
    {
        Game.Build(1);
        Steps(40);
        animCoral coral = Find("coral_1").GetComponent<animCoral>();
        Assert.InRange(coral.period, 6, 19);
        // One step is taken off because PlayerLoop raises Time.time only after the Update calls,
        // so during the 40th step it read 0.78, not 0.8.
        float angle = coral.amplitude.x * Mathf.Sin(2 * Mathf.PI * (Time.time - PlayerLoop.fixedDeltaTime) / coral.period);
        // The sway about x comes on top of coral_1's build-time tilt of -10 degrees about z.
        Quaternion expected = Quaternion.Euler(new Vector3(0, 0, -10)) * Quaternion.Euler(new Vector3(angle, 0, 0));
        Quaternion rotation = coral.transform.localRotation;
        Assert.NotEqual(0, angle, 1);
        Assert.Equal(new[] { expected.x, expected.y, expected.z, expected.w }, new[] { rotation.x, rotation.y, rotation.z, rotation.w }, (a, b) => System.Math.Abs(a - b) < 1e-4);
    }

    [Fact]
    public void FishDriftRightOrLeftBySpeed()
    {
        Game.Build(1);
        Steps(10);
        // 10 steps × 0.02 s × 20 units = 4 units from ±900.
        Assert.Equal(-896, Find("fish_1").transform.position.x, 3);
        Assert.Equal(896, Find("fish_2").transform.position.x, 3);
    }

    [Fact]
    public void WallsClearWhatTouchesThemButNotEachOther()
    {
        Game.Build(1);
        Run("touch fish_1 wall_left", "touch wall_left wall_right");
        Assert.Null(Find("fish_1"));
        Assert.NotNull(Find("wall_left"));
        Assert.NotNull(Find("wall_right"));
    }

    [Fact]
    public void HungerBarEmptiesInItsWaitTime()
    {
        Game.Build(1);
        Image bar = Find("hunger").GetComponent<Image>();
        // Build sets no wait time for the hunger bar; the test expects it to empty between steps
        // 1499 and 1501, around 30 seconds.
        Steps(1499);
        Assert.True(bar.fillAmount > 0);
        Steps(2);
        Assert.Equal(0, bar.fillAmount);
    }

    [Fact]
    public void EachPlaceOfBothSongsHoldsTheClipOfItsNumber()
    {
        Game.Build(2);
        Steps(1);
        foreach (AudioClip[] song in new[] { Find("shark_1").GetComponent<mymove>().baby_shark, Find("shark_2").GetComponent<mymove2>().baby_shark })
        {
            // Each song holds 291 clips, place i holding baby_shark (i + 1), read after one step
            // so that the scripts have run Awake and Start.
            Assert.Equal(291, song.Length);
            Assert.All(song.Select((clip, i) => (clip, i)), c => Assert.Equal("baby_shark (" + (c.i + 1) + ")", c.clip.name));
        }
    }
}
