/*
 * Pins down narrow MenuManager behaviours. Each test starts the menu with chosen saved values,
 * drives it with Play commands, and then reads labels, saved keys or the player car prefab. One
 * test runs its commands on a background thread, so a draw that never finishes shows up as a
 * timeout instead of a hung run.
 */
using System.Linq;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Play;

/// <summary>Faults mended in MenuManager; each test failed against the first commit.</summary>
public class MenuFaultTests
{

    [Fact]
    public void ThreeGoalsIsPlural()
    {
        Start();
        Do("call MenuManager SwitchStatus 0");
        while (Text("ModeText") != "2 goals") Do("call MenuManager NextScoreMode");
        // The loop stops on the label "2 goals", so one more step must reach the three-goal label.
        Do("call MenuManager NextScoreMode");
        Assert.Equal("3 goals", Text("ModeText"));
    }

    [Fact]
    public void FriendlyLoadingShowsThePickedHomeTeam()
    {
        Start();
        Do("call MenuManager SwitchStatus 0", "call MenuManager SelectHomeTeam 9", "call MenuManager SwitchStatus 3");
        // Held from before Loading, which moves on to the Game scene.
        Image home = Menu.homeFlag.GetComponent<Image>();
        Do("call MenuManager Loading");
        Assert.Equal("Flag9", home.sprite.name);
    }

    [Fact]
    public void CarEngineFollowsTheSavedUpgrade()
    {
        Start(("UpgradeLevel", 2), ("Money", 100));
        RCC_CarControllerV3 car = Menu.playerPrefab.GetComponent<RCC_CarControllerV3>();
        Assert.Equal((2400, 200), (car.engineTorque, car.maxspeed));
        // Saved level 2 gives torque 2400 and top speed 200; previewing other levels, switching to
        // skins and leaving without buying must keep these values.
        Do("call MenuManager ToCostumization", "toggle UpgradeButton", "call MenuManager NextCustomization", "call MenuManager NextCustomization", "toggle SkinButton");
        Assert.Equal((2400, 200), (car.engineTorque, car.maxspeed));
        Do("toggle UpgradeButton", "call MenuManager NextCustomization", "call MenuManager DonewithCustomization");
        Assert.Equal((2400, 200), (car.engineTorque, car.maxspeed));
    }

    [Fact]
    public void TournamentPrizeIsSavedAndCounted()
    {
        Start(Enumerable.Range(2, 7).Select(i => ("Team" + i, i)).Append(("Round", 3)).Append(("Win", 1)).Append(("Money", 100)).ToArray());
        // With Round 3 and Win 1 the prize is added at start, 100 + 10000 = 10100, and saved at
        // once, while the money label shows it only after a wait.
        Assert.Equal(10100, Saved("Money"));
        Do("wait 3");
        Assert.Equal("$ 10100", Text("MoneyText"));
    }

    [Fact]
    public void ForfeitedTournamentsFreeTheirTeams()
    {
        Start();
        var draws = new Thread(() =>
        {
            for (int i = 0; i < 4; i++) Do("call MenuManager SwitchStatus 8", "call MenuManager ForfeitTournament");
        }) { IsBackground = true };
        draws.Start();
        Assert.True(draws.Join(10000), "the fourth draw found no free team");
        // After four draws and forfeits, every bracket key from Team2 to Team8 must hold a team,
        // not 0.
        Assert.DoesNotContain(0, Enumerable.Range(2, 7).Select(i => Saved("Team" + i)));
    }
}
