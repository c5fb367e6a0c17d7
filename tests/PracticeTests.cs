/*
 * Xunit tests that drive practice mode as a player would. Each test starts from the Menu with
 * chosen PlayerPrefs keys and switches to practice. It then sends call, touch, wait and show
 * commands and checks the spawned objects, Time.timeScale, audio, UI text and the saved keys. The
 * helper properties look up objects by name on every read, so after a respawn they return the new
 * clone, or null once it is gone.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class PracticeTests
{
    private static GameObject Car => Find("Player(Clone)");
    private static GameObject Ball => Find("BallPractice(Clone)");
    /// <summary>
    /// Single throws unless exactly one of Map0 to Map3 is active, so every read also asserts that
    /// exactly one map was chosen.
    /// </summary>
    private static int Map => Enumerable.Range(0, 4).Single(i => Shown("Map" + i));

    /// <summary>
    /// Start clears PlayerPrefs and stores these keys before the Menu loads, so keys meant to
    /// affect practice must be passed here.
    /// </summary>
    private static void Practice(params (string key, int value)[] saved)
    {
        Start(saved);
        Do("call MenuManager ToPractice");
    }

    [Fact]
    public void StartSpawnsACarAndWaitsForATap()
    {
        // Control 2 turns on accelerometer steering. The later call to Practice with no keys
        // checks that the setting does not carry over from this run.
        Practice(("Control", 2));
        Assert.True(Car.GetComponent<RCC_CarControllerV3>().canControl);
        Assert.InRange(Map, 0, 3);
        Assert.True(Shown("TapToStartPanel"));
        Assert.True(RCC_Settings.Instance.useAccelerometerForSteering);
        Do("wait 1");
        // No ball exists until the tap panel is dismissed.
        Assert.Null(Ball);
        Practice();
        Assert.False(RCC_Settings.Instance.useAccelerometerForSteering);
    }

    [Fact]
    public void ResumeRunsTimeAndPauseShowsTheEarnings()
    {
        // Music 0 mutes only the camera's AudioSource, so AudioListener.volume stays 1 until Pause
        // sets it and timeScale to 0.
        Practice(("Music", 0));
        Do("call PracticeManager Resume");
        Assert.Equal(1, Time.timeScale);
        Assert.Equal(1, AudioListener.volume);
        Assert.True(Camera.main.GetComponent<AudioSource>().mute);
        Assert.True(Shown("ControlPanel") && !Shown("TapToStartPanel"));
        Do("touch Goal BallPractice(Clone)", "call PracticeManager Pause");
        Assert.Equal(0, Time.timeScale);
        Assert.Equal(0, AudioListener.volume);
        Assert.Equal("Score", Text("PausePanelTypeText"));
        Assert.Equal("$500", Text("PausePanelScoreText"));
    }

    [Fact]
    public void TheBallIsPushedAsItsMapSays()
    {
        Practice();
        var seen = new HashSet<int>();
        // Practice restarts until each of the four maps has come up. The cap of 100 tries makes
        // the test fail rather than hang if a map never appears.
        for (int tries = 0; seen.Count < 4 && tries < 100; tries++)
        {
            Do("call PracticeManager Resume");
            Rigidbody ball = Ball.GetComponent<Rigidbody>();
            Assert.True((Find("BallSpawn" + Map).transform.position - ball.transform.position).magnitude < 0.1f);
            // On map 3 the ball is already moving at Resume. On the other maps it is still at 3.9
            // s. By 4.1 s it is moving on maps 1 and 2, while on map 0 it never moves.
            Assert.Equal(Map == 3, ball.velocity.magnitude > 0);
            if (Map != 3)
            {
                Do("wait 3.9");
                Assert.Equal(0, ball.velocity.magnitude);
                Do("wait 0.2");
                Assert.Equal(Map != 0, ball.velocity.magnitude > 0);
            }
            seen.Add(Map);
            Do("call PracticeManager Restart");
        }
        Assert.Equal(4, seen.Count);
    }

    [Fact]
    public void AReplacedBallIsPushedOnlyOnce()
    {
        Practice();
        while (Map != 2) Do("call PracticeManager Restart");
        // NoobTrigger replaces the ball. Waiting 5.6 s covers the push window of both the first
        // ball and its replacement, and a z velocity of 1.6 matches a single push.
        Do("call PracticeManager Resume", "touch NoobTrigger BallPractice(Clone)", "wait 5.6");
        Assert.Equal(1.6f, Ball.GetComponent<Rigidbody>().velocity.z, 3);
    }

    [Fact]
    public void TheFirstTouchOfTheBallCountsOneShot()
    {
        Practice();
        // Two touches in one attempt lower the shot count from 10 to only 9.
        Do("call PracticeManager Resume", "touch Player(Clone) BallPractice(Clone)", "touch Player(Clone) BallPractice(Clone)");
        Assert.Equal("9", Text("ShotsRemainingText"));
    }

    [Fact]
    public void AGoalPaysAndFlashesTheNet()
    {
        Practice();
        Material net = Find("Goal").GetComponent<PracticeGoalScoredTrigger>().net;
        string said = Do("call PracticeManager Resume", "touch Goal BallPractice(Clone)");
        Assert.Contains("HUD text: $500", said);
        Assert.Contains("Sound: Goal", said);
        Assert.Equal(500, Saved("MoneyEarned"));
        Assert.Equal("$500", Text("ScoreText"));
        Assert.Equal(Vector3.zero, Ball.GetComponent<Rigidbody>().velocity);
        // The goal turns the net red. It is white again by 0.1 s and stays white at 1.3 s.
        Assert.Equal(Color.red, net.color);
        Do("wait 0.1");
        Assert.Equal(Color.white, net.color);
        Do("wait 1.2");
        Assert.Equal(Color.white, net.color);
    }

    [Fact]
    public void EachAttemptEndsWithAFreshCarAndTheTenthEndsThePractice()
    {
        // The saved best of 300 is below the 500 this run earns, so it gets replaced. The second
        // run earns $0 and leaves 500 in place.
        Practice(("BestPracticeScore", 300));
        Do("call PracticeManager Resume");
        GameObject car = Car, ball = Ball;
        Assert.Contains("Animation: Fade start", Do("touch Player(Clone) BallPractice(Clone)", "touch NoobTrigger BallPractice(Clone)"));
        Do("wait 1.5");
        // Unity's overloaded == reports the old car and ball as destroyed 1.5 s after the fade
        // starts.
        Assert.True(car == null && ball == null);
        Assert.NotNull(Car);
        Assert.NotNull(Ball);
        Assert.Equal(Map == 3, Ball.GetComponent<Rigidbody>().velocity.magnitude > 0);
        Do("touch Goal BallPractice(Clone)");
        // Shots 2 to 10 each end with a car touch, NoobTrigger and a 1.6 s wait. The tenth shot
        // ends the practice.
        for (int shot = 2; shot <= 10; shot++)
            Do("touch Player(Clone) BallPractice(Clone)", "touch NoobTrigger BallPractice(Clone)", "wait 1.6");
        Assert.True(Shown("EndPanel"));
        Assert.Equal(0, Time.timeScale);
        Assert.Equal("$500", Text("FinalScoreText"));
        Assert.Equal("$500", Text("BestScoreText"));
        Assert.Equal(500, Saved("BestPracticeScore"));

        Do("call PracticeManager Restart", "call PracticeManager Resume");
        for (int shot = 1; shot <= 10; shot++)
            Do("touch Player(Clone) BallPractice(Clone)", "touch NoobTrigger BallPractice(Clone)", "wait 1.6");
        Assert.Equal("$0", Text("FinalScoreText"));
        Assert.Equal("$500", Text("BestScoreText"));
        Assert.Equal(500, Saved("BestPracticeScore"));
    }

    [Fact]
    public void JumpNitroAndCamera()
    {
        Practice();
        // The first jump gives a y velocity of 5. A jump right after it does nothing. Jumps after
        // 2 s and again after a further 5 s raise it to 10 and then 15.
        Do("call PracticeManager Resume", "call PracticeManager PreJump", "call PracticeManager Jump");
        Rigidbody car = Car.GetComponent<Rigidbody>();
        Assert.Equal(5, car.velocity.y);
        Do("call PracticeManager Jump");
        Assert.Equal(5, car.velocity.y);
        Do("wait 2", "call PracticeManager Jump");
        Assert.Equal(10, car.velocity.y);
        Do("wait 5", "call PracticeManager PreJump", "call PracticeManager Jump");
        Assert.Equal(15, car.velocity.y);

        // Nitro lifts z speed above 2 within 0.2 s. After NitroOff the speed holds steady for the
        // next 0.2 s.
        Do("call PracticeManager Nitro", "wait 0.2");
        float speed = car.velocity.z;
        Assert.True(speed > 2);
        Do("call PracticeManager NitroOff", "wait 0.2");
        Assert.Equal(speed, car.velocity.z, 3);

        VehicleCamera view = Find("VehicleCamera").GetComponent<VehicleCamera>();
        // Select is lazy, so the three ChangeCamera calls run while Assert.Equal enumerates it,
        // yielding distances 2, 4 and 6.
        var distances = new[] { 1, 2, 3 }.Select(_ => { Do("call PracticeManager ChangeCamera"); return view.distance; });
        Assert.Equal(new float[] { 2, 4, 6 }, distances);
    }

    [Fact]
    public void TheArrowFollowsTheBallAndFindsTheNextOne()
    {
        Practice();
        Transform arrow = Find("Arrow").transform;
        Do("call PracticeManager Resume", "wait 2");
        Vector3 toBall = (Ball.transform.position - arrow.position).normalized;
        // A dot product above 0.999 means the arrow points within about 2.6 degrees of the ball.
        Assert.True(Vector3.Dot(arrow.forward, toBall) > 0.999f);
        Do("touch NoobTrigger BallPractice(Clone)", "wait 2");
        Ball.GetComponent<Rigidbody>().velocity = Vector3.zero;
        // Moving the new ball 10 units along x checks that the arrow tracks the replacement, not
        // the old ball.
        Ball.transform.position = arrow.position + new Vector3(10, 0, 0);
        Do("wait 2");
        Assert.True(arrow.forward.x > 0.999f);
    }

    [Fact]
    public void RestartAndBackToMenu()
    {
        Practice(("Money", 100));
        GameObject manager = Find("PracticeManager");
        // With Money 100, Restart shows an interstitial and reloads the scene, which destroys the
        // old manager.
        Assert.Contains("Ad: an interstitial", Do("call PracticeManager Restart"));
        Assert.True(manager == null);
        Assert.Contains("Scene: Practice", Do("show"));
        Do("call PracticeManager Resume", "touch Goal BallPractice(Clone)", "call PracticeManager BackToMenu", "wait 2");
        Assert.Contains("Scene: Menu", Do("show"));
        // BackToMenu adds the $500 earned to the starting 100, giving 600.
        Assert.Equal("$ 600", Text("MoneyText"));
        Assert.Equal(600, Saved("Money"));
    }
}
