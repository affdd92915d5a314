// The achievement banner in every scene and the achievements wall ("Trofeus").
using System.Linq;
using UnityEngine;
using Xunit;

public class AchievementTests
{
    [Fact]
    public void BannerSlidesDownWithTheAwardHoldsThenGoesAndATierIsGrantedOnceAcrossStarts()
    {
        // Start.Program opens on the intro, which gives way to the main menu at about 3 s, so the
        // first wait lands just after that switch; Joining_Herd is then the only grant, and the
        // banner already shows its text and the Laranja medal.
        Game game = Start.Program();
        game.Wait(3.1f);
        Assert.Equal(new[] { "Joining_Herd" }, Start.Unlocked());
        Assert.Equal(("Joining Herd", "Laranja"), (game.Text("Descreve"), game.Sprite("Logo")));
        // The waits build a timeline of 3.1, 3.6, 5.0 and 5.7 s: the banner rests near y 4.23 at
        // 3.6 s and is still there at 5.0 s, and by 5.7 s it has left for y 7.
        game.Wait(0.5f);
        Assert.InRange(game.Y("Achivment"), 4.21f, 4.25f);
        game.Wait(1.4f);
        Assert.InRange(game.Y("Achivment"), 4.21f, 4.25f);
        game.Wait(0.7f);
        Assert.Equal(7f, game.Y("Achivment"));
        Assert.Equal(1, PlayerPrefs.GetInt("VerificaConectar"));

        // Saving the prefs to a temp file and starting MainMenu from it acts as a second start on
        // the same device; with VerificaConectar saved as 1, Joining_Herd must not be granted
        // again, so the banner text stays empty.
        string prefs = System.IO.Path.GetTempFileName();
        PlayerPrefs.Save(prefs);
        game = Start.MainMenu(prefs);
        game.Wait(3);
        Assert.Empty(Start.Unlocked());
        Assert.Equal("", game.Text("Descreve"));
    }

    [Fact]
    public void AnHourOfPlayGrantsTimeWasterAndADayThen4EverAlone()
    {
        // 86399.9 s of saved play is already past an hour (3600 s) and 0.1 s short of a day (86400
        // s), so Time Waster is expected 0.2 s after Play and 4 Ever Alone 3 s later.
        Game game = Start.MainMenu(Start.Saved("float TempoJogo 86399.9", "int Tutorial 1"));
        game.Wait(3);
        Start.Printed();
        game.Tap("Play");
        game.Wait(0.2f);
        Assert.Equal("Time Waster", game.Text("Descreve"));
        game.Wait(3);
        Assert.Equal("4 Ever Alone", game.Text("Descreve"));
        Assert.Equal(new[] { "Time_Waster", "for_ever_alone" }, Start.Unlocked());
    }

    [Fact]
    public void ChecksGrantInChainOrderOneAPassSkippedTiersOneByOneAndGodSheepOnce()
    {
        // HiScore 1000 and TotalPoints 10000 leave several tiers unclaimed at once; the expected
        // list comes in chain order, one grant at a time, which is why the wait is 25 s, and
        // God_Sheep appears only once.
        Game game = Start.MainMenu(Start.Saved("int HiScore 1000", "int TotalPoints 10000", "int ContaDeus 43"));
        for (int i = 0; i < 6; i++) game.Tap("Estrela");
        game.Wait(25);
        Assert.Equal(new[] { "Baby_Steps", "God_Sheep", "Long_Way_Home", "Far_Away", "OneHundred_Meters", "Marathon", "Road_Trip", "Joining_Herd" }, Start.Unlocked());
        // VerificaRecord ends at 5, one step for each record tier granted (Baby_Steps,
        // Long_Way_Home, Far_Away, OneHundred_Meters, Marathon), while VerificaStar stays 0.
        Assert.Equal((5, 1, 0), (PlayerPrefs.GetInt("VerificaRecord"), PlayerPrefs.GetInt("VerificaDeus"), PlayerPrefs.GetInt("VerificaStar")));
    }

    /// <summary>
    /// Opens the achievements wall from a main menu started with prefsFile; the options column is
    /// opened first because the Achievements button can only be tapped while the column is out.
    /// </summary>
    static Game Wall(string prefsFile = null)
    {
        Game game = Start.MainMenu(prefsFile);
        game.Options();
        Start.Printed();
        game.Tap("Achievements");
        return game;
    }

    [Fact]
    public void WallShowsTheSavedStatsAndPaintsEarnedMedalsWithTheTiersBelow()
    {
        // TempoJogo 3725 s is 1 h 2 min 5 s, so the wall shows hours and minutes as "01:02"; every
        // other counter is shown as saved.
        Game game = Wall(Start.Saved("int HiScore 123", "int TotalPoints 4567", "int Morre 3", "int DCar 1", "int WCar 2", "int CCar 3", "int BCar 4",
            "int GCar 5", "int RCar 6", "int SDeath 7", "float TempoJogo 3725", "int VerificaRecord 4", "int VerificaTempoJogo 2", "int VerificaDeus 1"));
        Assert.Equal(new[] { "123", "4567", "3", "01:02", "1", "2", "3", "4", "5", "6", "7" },
            new[] { "HiScore", "TotalScore", "TotalDeaths", "TotalTime", "BlackD", "WhiteD", "GrayD", "BlueD", "GreenD", "RedD", "IdleD" }.Select(game.Text));
        // With VerificaRecord 4, the first four record medals are painted and Maratone stays
        // blank; VerificaTempoJogo 2 goes with the two painted time medals and VerificaDeus 1 with
        // GodSheep, while Flash has no saved tier and stays blank.
        Assert.Equal(new[] { "Burro", "Laranja", "Laranja", "Prata", null, "Prata", "Gold", "God", null },
            new[] { "BabySteps", "LongWay", "FarWay", "Meters100", "Maratone", "TimeWaster", "EverAlone", "GodSheep", "Flash" }.Select(game.Sprite));
        // The Tabua board is painted under Meters100, the last earned record medal, and not under
        // the unearned Maratone.
        Assert.Equal(new[] { "Tabua", null }, new[] { "Meters100Tabua", "MaratoneTabua" }.Select(game.Sprite));
        // The expected online unlocks follow the saved tiers in this order, with Joining_Herd
        // coming from the sign-in at start.
        Assert.Equal(new[] { "Baby_Steps", "Long_Way_Home", "Far_Away", "OneHundred_Meters", "Joining_Herd", "Time_Waster", "for_ever_alone", "God_Sheep" }, Start.Unlocked());
    }

    [Fact]
    public void DraggingScrollsTheWallWhichSlowsOnReleaseAndStaysBetweenOneAnd105()
    {
        Game game = Wall();
        // A drag of 3 lifts the wall above y 2 and leaves a speed that keeps moving it on the next
        // frame, reduced by the factor 0.9; the comparison to 5 decimals allows for float
        // rounding.
        game.Drag("DragArea", 3);
        float y = game.Y("Wall"), speed = MoveAchivments.DragSpeed;
        Assert.True(y > 2);
        game.Frame();
        Assert.Equal(speed * 0.9f, MoveAchivments.DragSpeed, 5);
        Assert.True(game.Y("Wall") > y);
        // Drags of 200 in either direction go far past the ends, so the wall stops exactly at 105
        // and at 1.
        game.Drag("DragArea", 200);
        Assert.Equal(105f, game.Y("Wall"));
        game.Drag("DragArea", -200);
        Assert.Equal(1f, game.Y("Wall"));

        // A touch that begins at the screen point of the world origin, followed by
        // CallLevantaLeader, sets Press; the next frame, which has no touch, clears it.
        game.Frame(new Touch { phase = TouchPhase.Began, position = Camera.main.WorldToScreenPoint(Vector3.zero) });
        MoveAchivments.CallLevantaLeader();
        Assert.True(MoveAchivments.Press);
        game.Frame();
        Assert.False(MoveAchivments.Press);
    }

    [Fact]
    public void WatchSheepFollowsOnceAllFiveScreensAreVisited()
    {
        // The other screens are visited first so that Achievements comes last; VerificaWatchSheep
        // is still 0 before the wall opens, and Watch Sheep shows one frame after it does.
        Game game = Start.MainMenu();
        game.Options();
        game.Tap("Credits");
        game.Tap("Home");
        game.Options();
        game.Tap("LeaderBoard");
        game.Tap("Home");
        game = Road.Run(game);
        game.GameOver();
        game.Wait(3);
        Assert.Equal(0, PlayerPrefs.GetInt("VerificaWatchSheep"));
        game.Tap("Home");
        game.Options();
        game.Tap("Achievements");
        game.Frame();
        Assert.Equal("Watch Sheep", game.Text("Descreve"));
    }
}
