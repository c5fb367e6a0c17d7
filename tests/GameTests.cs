/*
 * Drives a match in the Game scene through Play commands and checks its timed rules for resetting
 * after a goal, ending the game and freeing a ball stuck on the goal roof. Each test first runs
 * Match to start the menu and load a game, then finds objects by name, moves them or touches
 * triggers, and advances time with wait commands.
 */
using UnityEngine;
using Xunit;
using static Play;

public class GameTests
{
    private static void Match()
    {
        // Status 3 followed by Loading is the same path the menu tests take to reach the Game
        // scene.
        Start();
        Do("call MenuManager SwitchStatus 3", "call MenuManager Loading");
    }

    private static void Scatter(params GameObject[] things)
    {
        foreach (GameObject g in things)
        {
            // Each object is moved away and set moving, so a reset shows up in both position and
            // velocity.
            g.transform.position = new Vector3(7, 2, 3);
            g.GetComponent<Rigidbody>().velocity = new Vector3(1, 0, 1);
        }
    }

    [Fact]
    public void ResetAfterAGoalPutsEverythingBackOnceInTwoSeconds()
    {
        Match();
        GameObject ball = Find("Ball"), player = Find("PlayerCar"), opponent = Find("OpponentCar");
        Scatter(ball, player, opponent);
        Do("call Fade Reset");
        Assert.Equal(Find("BallSpawn").transform.position, ball.transform.position);
        Assert.Equal(Find("PlayerSpawn").transform.position, player.transform.position);
        Assert.Equal(Find("OpponentSpawn").transform.position, opponent.transform.position);
        Assert.Equal(Find("OpponentSpawn").transform.rotation, opponent.transform.rotation);
        Assert.Equal(Vector3.zero, ball.GetComponent<Rigidbody>().velocity);
        Assert.Equal(Vector3.zero, opponent.GetComponent<Rigidbody>().velocity);
        Scatter(ball);
        // The first Reset ran at time zero, so a second Reset 1.9 s later is ignored and leaves
        // the ball moving; at 2.0 s the next Reset takes effect.
        Do("wait 1.9", "call Fade Reset");
        Assert.NotEqual(Vector3.zero, ball.GetComponent<Rigidbody>().velocity);
        Do("wait 0.1", "call Fade Reset");
        Assert.Equal(Vector3.zero, ball.GetComponent<Rigidbody>().velocity);
    }

    [Fact]
    public void EndGameRemovesTheCarsOnceInTwoSeconds()
    {
        Match();
        // EndGame straight after a Reset is ignored; 2 s later it destroys both cars.
        Do("call Fade Reset", "call Fade EndGame");
        Assert.NotNull(Find("PlayerCar"));
        Do("wait 2", "call Fade EndGame");
        Assert.Null(Find("PlayerCar"));
        Assert.Null(Find("OpponentCar"));
    }

    [Fact]
    public void ABallLeftOnTheGoalRoofIsPushedOffAfterFiveSeconds()
    {
        Match();
        Rigidbody ball = Find("Ball").GetComponent<Rigidbody>();
        // The push comes only after five seconds on the roof: at 4.9 s the ball is still at rest,
        // at 5.1 s it moves at (10, 10, 0).
        Do("touch GateRoof Ball", "wait 4.9");
        Assert.Equal(Vector3.zero, ball.velocity);
        Do("wait 0.2");
        Assert.Equal(new Vector3(10, 10, 0), ball.velocity);
        ball.velocity = Vector3.zero;
        // The ball leaves the roof at 3 s, so 6 s in total brings no push.
        Do("touch GateRoof Ball", "wait 3", "leave GateRoof Ball", "wait 3");
        Assert.Equal(Vector3.zero, ball.velocity);
    }

    [Fact]
    public void ReleasingRReloadsTheScene()
    {
        Match();
        GameObject ball = Find("Ball");
        Do("key R");
        // Unity's == reports a destroyed object as null while the C# reference is still set, so
        // Assert.Null would not see the old ball go.
        Assert.True(ball == null);
        Assert.NotNull(Find("Ball"));
        Assert.Contains("Scene: Game", Do("show"));
    }
}
