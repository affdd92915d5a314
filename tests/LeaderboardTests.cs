// Sign-in, the LeaderBoard screen and the friends' marks on the road.
using System.Linq;
using UnityEngine;
using Xunit;

public class LeaderboardTests
{
    [Fact]
    public void SignInButtonHidesOnceConnectedAndATapRetriesWhileSignedOut()
    {
        // With Offline set, the stub's connect() skips sign-in and leaves the state disconnected,
        // so the Login button stays tappable for a retry.
        Game game = Start.MainMenu(offline: true);
        game.Options();
        game.Tap("Login");
        Assert.Equal(GPConnectionState.STATE_DISCONNECTED, GooglePlayConnection.state);
        Assert.True(game.Tappable("Login"));

        // Clearing Offline lets the next tap sign in the local player, after which the button
        // loses its sprite and can no longer be tapped.
        GooglePlayConnection.Offline = false;
        game.Tap("Login");
        Assert.Equal(GPConnectionState.STATE_CONNECTED, GooglePlayConnection.state);
        Assert.Null(game.Sprite("Login"));
        Assert.False(game.Tappable("Login"));
        Assert.Equal(47, PlayerPrefs.GetInt("VerificaLogin"));
        Start.Printed();
        game.Tap("Credits");
        Assert.Equal(new[] { "Joining_Herd" }, Start.Unlocked());
    }

    [Fact]
    public void BoardShowsTheLastRunInRowOneClearsTheRestAndFiltersSwitchTheHeader()
    {
        // Two hops give a last-run score of 2; the stub ranks that alone as row 1 under the name
        // it takes from Environment.UserName, and row 2 stays empty because no other player
        // submitted.
        Game game = Road.Run();
        game.Hop();
        game.Hop();
        game.GameOver();
        // HiScore is set to 7 after the run, so SendHigthScore later submits 7, and since the stub
        // keeps each player's best, max(2, 7) = 7 shows in row 1.
        PlayerPrefs.SetInt("HiScore", 7);
        game.Tap("Home");
        game.Options();
        game.Tap("LeaderBoard");
        Assert.Equal(new[] { "1", "2", System.Environment.UserName, "", "", "" }, new[] { "Rank1", "Score1", "Name1", "Rank2", "Score2", "Name2" }.Select(game.Text));
        // The stub's signed-in player has no icon, and row 1's avatar is expected to carry the
        // texture named defaulttexture.
        Assert.Equal("defaulttexture", game.Find("Avatar1").GetComponent<Renderer>().material.mainTexture.name);
        Assert.True(game.Find("Avatar1").GetComponent<Renderer>().enabled);
        Assert.False(game.Find("Avatar2").GetComponent<Renderer>().enabled);

        Assert.Equal("LeaderBoard0", game.Sprite("Header"));
        // Select is lazy, so each tap runs while Assert.Equal enumerates, and each header is read
        // right after its own tap, in array order.
        Assert.Equal(new[] { "LeaderBoard3", "LeaderBoard2", "LeaderBoard1", "LeaderBoard0" }, new[] { "World", "Today", "Friends", "All Time" }.Select(b =>
        {
            game.Tap(b);
            return game.Sprite("Header");
        }));

        game.Tap("SendHigthScore");
        Assert.Equal("7", game.Text("Score1"));
        Assert.Null(game.Find("SendHigthScore"));
    }

    [Fact]
    public void LoadMenuTellsSignedOutThenLoadingThenNothingOnceRowsShow()
    {
        // Signed out, the board asks for a tap; after sign-in it shows Loading, and once
        // SendHigthScore submits, the rows appear with rank 1 and the message is cleared.
        Game game = Start.MainMenu(offline: true);
        game.Options();
        game.Tap("LeaderBoard");
        Assert.Equal("Press to View", game.Text("Texto"));
        GooglePlayConnection.Offline = false;
        game.Tap("Login");
        Assert.Equal("Loading", game.Text("Texto"));
        Assert.Equal("LoadAnim", game.Sprite("LoadAnim"));
        game.Tap("SendHigthScore");
        Assert.Equal("", game.Text("Texto"));
        Assert.Equal("1", game.Text("Rank1"));
    }

    [Fact]
    public void APlayerRankedPastTheLoadedEntriesStillSeesTheBoardAndTheMarks()
    {
        Game game = Start.MainMenu();
        GooglePlayManager service = SA_Singleton<GooglePlayManager>.instance;
        GooglePlayerTemplate me = service.player;
        // Swapping in a new player for each pass makes the stub file the scores 1 to 30 under 30
        // ids, and the signed-in player is restored afterwards; those ids never signed in, so
        // GetPlayerById knows none of them and the top row, friend30 with 30, shows "--" as its
        // name.
        for (int i = 1; i <= 30; i++)
        {
            service.player = new GooglePlayerTemplate { playerId = "friend" + i };
            service.SubmitScoreById("YOUR_LEADERBOARD_ID", i);
        }
        service.player = me;
        game.Options();
        game.Tap("LeaderBoard");
        Assert.Equal(new[] { "1", "30", "--" }, new[] { "Rank1", "Score1", "Name1" }.Select(game.Text));
        game.Tap("Home");
        Road.Run(game);
        // The mark for the top score of 30 is expected at x = -6.9 + 30 × 1.7 = 44.1, checked to 3
        // decimals.
        Assert.Equal(-6.9f + 30 * 1.7f, game.Find("Mark1").transform.position.x, 3);
    }

    [Fact]
    public void EachFriendsScorePutsItsMarkOnTheRoad()
    {
        Game game = Road.Run();
        // Before any score, the first mark sits at -6.9; after a run of three hops it moves to
        // -6.9 + 3 × 1.7 = -1.8, and with only one player on the board the second mark has no
        // sprite.
        Assert.Equal(-6.9f, game.Find("Mark1").transform.position.x, 3);
        for (int i = 0; i < 3; i++) game.Hop();
        game.GameOver();
        game.Tap("Play");
        Assert.Equal(-6.9f + 3 * 1.7f, game.Find("Mark1").transform.position.x, 3);
        Assert.Equal("CenaDoIvan", game.Sprite("Mark1"));
        Assert.Null(game.Sprite("Mark2"));
    }
}
