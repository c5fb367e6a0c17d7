using Xunit;
using static Play;

public class MenuTests
{
    [Fact]
    public void FirstStartShowsTheMainMenu()
    {
        Start();
        Assert.Equal("Wins : 0", Text("WinsText"));
        Assert.Equal("Tournament Wins : 0", Text("TournamentWinsText"));
        Assert.Equal("$ 100", Text("MoneyText"));
        Assert.Contains("Scene: Menu", Do("show"));
    }
}
