// The play scene and game over: the tutorial, hops and score, cars, deaths, pause and ads.
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayTests
{
    /// <summary>
    /// Text objects that must all show the same landing count after each landing is scored.
    /// </summary>
    static readonly string[] Scores = { "PontosA", "PontosP1", "PontosP2", "PontosP3", "PontosP4" };

    [Fact]
    public void TutorialStepsThroughTwoImagesOnceThenTapsWalk()
    {
        // MainMenu waits 3.1 seconds so the intro has finished and the menu's Play button can be
        // tapped.
        Game game = Start.MainMenu();
        game.Tap("Play");
        Assert.Equal("FirstTutorial", game.Sprite("Tutorial"));
        game.Tap("Tutorial");
        Assert.Equal("SecondTutorial", game.Sprite("Tutorial"));
        game.Tap("Tutorial");
        Assert.Null(game.Find("Tutorial"));
        Assert.Equal(1, PlayerPrefs.GetInt("Tutorial"));
        // The cars are removed so the hop lands rather than ending the run, which lets the landing
        // position be checked on its own.
        foreach (GameObject car in Road.Cars()) Object.Destroy(car);
        game.Hop();
        // The sheep starts at x = -7.75 and one hop adds 1.7, giving -6.05, the x of the first car
        // column.
        Assert.Equal(-6.05f, game.Sheep().x, 3);

        // Going home and playing again checks that the saved Tutorial pref of 1 skips the tutorial
        // and leaves walking allowed.
        game.Tap("Home");
        game.Tap("Play");
        Assert.Null(game.Find("Tutorial"));
        Assert.True(TutorialScript.PodeAndar);
    }

    [Fact]
    public void TapsHopTheSheepAndLandingsScoreSpeedUpTurnTheDriftAndMoveTheCamera()
    {
        Game game = Road.Run();
        // Discards what was printed earlier, so the sound count further down covers only the taps
        // made after this point.
        Start.Printed();
        game.Hop();
        float y = game.Sheep().y;
        game.Wait(0.1f);
        Assert.True(game.Sheep().y > y);
        game.Hop();
        y = game.Sheep().y;
        game.Wait(0.1f);
        Assert.True(game.Sheep().y < y);

        // Two taps in quick succession: 0.1 seconds later the camera has not moved, and by 0.5
        // seconds both hops have landed.
        game.Tap("TapArea");
        game.Tap("TapArea");
        game.Wait(0.1f);
        Assert.Equal(0f, game.Find("MovCamera").transform.position.x);
        game.Wait(0.4f);
        // Four landings in total (two hops plus two taps) give -7.75 + 4 × 1.7 = -0.95.
        Assert.Equal(-7.75f + 4 * 1.7f, game.Sheep().x, 3);
        Assert.Equal(game.Sheep().x, game.Find("MovCamera").transform.position.x);
        Assert.All(Scores, t => Assert.Equal("4", game.Text(t)));
        // Each landing adds 0.002 to the speed, so four landings take it from 1 to 1.008.
        Assert.Equal(1.008f, GameEngine.Speed, 4);

        for (int i = 0; i < 3; i++) game.Hop();
        Assert.Equal(2, Start.Printed().Count(l => l == "sound: SheepWalking"));
        game.Tap("Home");
        // Going home saves the play time, which is 2.45 seconds of waits here, so it passes the
        // check for more than 2.
        Assert.Equal(GameEngine.TotalTempoJogo, PlayerPrefs.GetFloat("TempoJogo"));
        Assert.True(GameEngine.TotalTempoJogo > 2);
    }

    [Fact]
    public void CarsAreSetOutMoveWrapAndGoAndNewColumnsComeFromTheSixthHop()
    {
        Game game = Road.Run(clear: false);
        // Positions are rounded to two decimals so that float noise does not split one column into
        // several.
        float[] columns = Road.Cars().Select(c => (float)System.Math.Round(c.transform.position.x, 2)).Distinct().OrderBy(x => x).ToArray();
        // Ten columns spaced 1.7 apart, from -6.05 to 9.25.
        Assert.Equal(Enumerable.Range(0, 10).Select(k => (float)System.Math.Round(-6.05 + 1.7 * k, 2)), columns);

        GameObject up = Road.Cars().First(c => c.tag == "CarUp");
        float y = up.transform.position.y;
        game.Frame();
        // A car moves Speed/60 per frame; the comparison uses four decimals.
        Assert.Equal(y + GameEngine.Speed / 60, up.transform.position.y, 4);
        // Placing the car just above 5.89 makes it wrap to -5.9 on the next frame.
        up.transform.position = new Vector3(up.transform.position.x, 5.89f, 0);
        game.Frame();
        Assert.Equal(-5.9f, up.transform.position.y);
        // A car 10.6 behind the sheep is gone after one frame.
        up.transform.position = new Vector3(game.Sheep().x - 10.6f, 0, 0);
        game.Frame();
        Assert.DoesNotContain(up, Engine.Live());

        foreach (GameObject car in Road.Cars()) Object.Destroy(car);
        // The first five hops add no column; the sixth adds one at 10.95, which is 9.25 + 1.7.
        for (int i = 0; i < 5; i++) game.Hop();
        Assert.Empty(Road.Cars());
        game.Hop();
        Assert.All(Road.Cars(), c => Assert.Equal(10.95f, c.transform.position.x, 3));
        Assert.NotEmpty(Road.Cars());

        game.Find("Player").transform.position = new Vector3(32, 0, 0);
        game.Frame();
        Assert.Equal(17f, game.Find("Cenario1").transform.position.x);
        Assert.Equal(8.5f, game.Find("Cenario2").transform.position.x);
    }

    [Fact]
    public void ReachingTheEdgeEndsTheRunWithVibrationSoundAndCountsThenGameOver()
    {
        Game game = Road.Run();
        game.Hop();
        Start.Printed();
        // Five seconds with no tap after a hop lets the sheep reach the edge.
        game.Wait(5);
        Assert.True(PlayerScript.Dead);
        // Only the vibration and the death sounds are kept, so the check covers both which of them
        // happen and their order.
        Assert.Equal(new[] { "vibrate", "sound: Death" }, Start.Printed().Where(l => l == "vibrate" || l.StartsWith("sound: D")));
        Assert.Null(game.Music());
        Assert.Equal((1, 1, 2), (PlayerPrefs.GetInt("Morre"), PlayerPrefs.GetInt("SDeath"), PlayerPrefs.GetInt("ContagemPublicidade")));
        // Game over loads between 1.9 and 2.1 seconds after the death; until then the play scene
        // stays loaded.
        game.Wait(1.9f);
        Assert.Equal("Road Sheep", Application.loadedLevelName);
        game.Wait(0.2f);
        Assert.Equal("gameover", Application.loadedLevelName);
    }

    [Fact]
    public void ACarEndsTheRunCountingItsTypeAndBeatZeroAndATapSkipsTheWait()
    {
        Game game = Road.Run();
        // A CarType2Down hit counts in RCar, not in SDeath, and unlocks BeatZero.
        game.CarOnSheep(Road.Manager().CarType2Down);
        Assert.True(PlayerScript.Dead && PlayerScript.AchiveBeatZero);
        Assert.Equal((1, 0, 1), (PlayerPrefs.GetInt("RCar"), PlayerPrefs.GetInt("SDeath"), PlayerPrefs.GetInt("Morre")));
        // A tap on the road skips the wait and loads game over at once.
        game.Tap("TapArea");
        Assert.Equal("gameover", Application.loadedLevelName);
    }

    [Fact]
    public void GameOverShowsTheRunAndRecordAndTheFifthAdCountShowsAnInterstitial()
    {
        Game game = Road.Run();
        game.Hop();
        // Of the four game overs in this loop, only the fourth prints an interstitial, and that
        // show resets the ad counter to 0.
        for (int run = 1; run <= 4; run++)
        {
            if (run > 1) game.Tap("Play");
            Assert.Equal("Road Sheep", Application.loadedLevelName);
            Start.Printed();
            game.GameOver();
            Assert.Equal(run == 4, Start.Printed().Any(l => l.StartsWith("interstitial ad shows")));
        }
        // The last run scored nothing, while the record keeps the single line from the first run's
        // hop.
        Assert.Equal("Lines: 0", game.Text("Ponto"));
        Assert.Equal("Record: 1", game.Text("Record"));
        Assert.Equal(0, PlayerPrefs.GetInt("ContagemPublicidade"));
    }

    [Fact]
    public void PauseStopsTheRoadOpensThePopupAndShowsAnAdUntilTheTapResumes()
    {
        Game game = Road.Run();
        // Fourteen hops, with the cars ahead cleared before each one, carry the sheep and camera
        // well away from the origin, so the popup check below tests placement relative to the
        // camera.
        for (int i = 0; i < 14; i++)
        {
            foreach (GameObject ahead in Road.Cars()) Object.Destroy(ahead);
            game.Hop();
        }
        Start.Printed();
        game.Tap("Pause");
        // Both the popup and its confirm button must lie within 8.9 units of the camera's x.
        Assert.All(new[] { "popup(Clone)", "certo" }, b => Assert.InRange(game.Find(b).transform.position.x - Camera.main.transform.position.x, -8.9f, 8.9f));
        Assert.True(HUDManager.InPause);
        Assert.Null(game.Find("Pause"));
        Assert.Null(game.Music());
        Assert.Contains(Start.Printed(), l => l.StartsWith("interstitial ad shows"));
        (Vector3 sheep, float car) = (game.Sheep(), Road.Cars()[0].transform.position.y);
        game.Wait(0.5f);
        Assert.Equal((sheep.x, sheep.y, car), (game.Sheep().x, game.Sheep().y, Road.Cars()[0].transform.position.y));

        game.Tap("popup(Clone)");
        Assert.False(HUDManager.InPause);
        Assert.NotNull(game.Find("Pause"));
        Assert.Equal("InGameBackgroundMusic", game.Music());
        // Back reopens the pause, and confirming it requests quit.
        game.Back();
        Assert.True(HUDManager.InPause);
        game.Tap("certo");
        Assert.True(Engine.QuitRequested);
    }

    [Fact]
    public void AdsReloadAfterEachShowDropAShowWithNoneReadyAndResolveInAppRequests()
    {
        Game game = Start.MainMenu();
        Assert.True(Video.IsInterstisialsAdReady);
        // Back on the main menu shows the ready interstitial, and the ad is ready again
        // afterwards.
        game.Back();
        game.Frame();
        Assert.Contains(Start.Printed(), l => l.StartsWith("interstitial ad shows"));
        Assert.True(Video.IsInterstisialsAdReady);

        game.Tap("popup(Clone)");
        // With no ad ready, Back shows nothing and ShowVideo stays false.
        Video.IsInterstisialsAdReady = false;
        game.Back();
        game.Frame();
        Assert.DoesNotContain(Start.Printed(), l => l.StartsWith("interstitial ad shows"));
        Assert.False(Video.ShowVideo);

        SA_Singleton<AndroidAdMobController>.instance.dispatch("on_ad_purchase_request", "coins");
        Assert.Equal(new[] { "popup: In App Request: In App Request for product Id: coins received", "in-app request resolved: RESOLUTION_SUCCESS" }, Start.Printed());
    }

    /// <summary>
    /// Allowed sets of lanes for a column. A lane is (4.6 - y) / 1.3 rounded, so lane 0 is at y =
    /// 4.6 and lane 7 at y = -4.5.
    /// </summary>
    static readonly int[][] Patterns =
    {
        new[] { 0, 1, 2, 3, 4, 5, 6 }, new[] { 0, 1, 2, 4, 5, 6 }, new[] { 0, 1, 3, 4, 6, 7 }, new[] { 0, 1, 3, 4, 6 }, new[] { 0, 2, 4, 6 },
        new[] { 0, 2, 3, 6, 7 }, new[] { 0, 2, 4, 5 }, new[] { 0, 1, 2, 3 }, new[] { 0, 2 }, new[] { 0 },
    };

    [Fact]
    public void ColumnsStartWithOneTopCarFollowThePatternsAndAlternateDirections()
    {
        // Five fresh runs, so that more than one generated layout is checked.
        for (int start = 0; start < 5; start++)
        {
            Road.Run(clear: false);
            var columns = Road.Cars().GroupBy(c => System.Math.Round(c.transform.position.x, 2)).OrderBy(g => g.Key).ToArray();
            // The first column holds one car only, in the top lane.
            Assert.Equal(new[] { 0 }, columns[0].Select(c => (int)System.Math.Round((4.6 - c.transform.position.y) / 1.3)));
            for (int i = 0; i < columns.Length; i++)
            {
                int[] lanes = columns[i].Select(c => (int)System.Math.Round((4.6 - c.transform.position.y) / 1.3)).OrderBy(l => l).ToArray();
                Assert.Contains(Patterns, p => p.SequenceEqual(lanes));
                // Every car in a column shares one tag, and the direction alternates between
                // columns, starting with CarUp.
                Assert.Single(columns[i].Select(c => c.tag).Distinct());
                Assert.Equal(i % 2 == 0 ? "CarUp" : "CarDown", columns[i].First().tag);
            }
        }
    }

    [Fact]
    public void GhostNeedsFiveDeathsWithinSixtySecondsOfPlayAndAFreshWindowPastIt()
    {
        Game game = Road.Run();
        // Ghost stays locked through the first four deaths and unlocks only on the fifth.
        for (int death = 1; death <= 5; death++)
        {
            if (death > 1) game.Tap("Play");
            Assert.False(PlayerScript.AchiveGhost);
            game.GameOver();
        }
        Assert.True(PlayerScript.AchiveGhost);

        // With 59.99 seconds already counted, half a second more of play passes 60, so the death
        // starts a new window: MorteGhost is 1 and TempoGhost is about 0.5.
        PlayerPrefs.SetFloat("TempoGhost", 59.99f);
        game.Tap("Play");
        game.Wait(0.5f);
        game.CarOnSheep(Road.Manager().CarType1Up);
        Assert.Equal(1, PlayerPrefs.GetInt("MorteGhost"));
        Assert.Equal(0.5f, PlayerPrefs.GetFloat("TempoGhost"), 0.05f);
    }

    [Fact]
    public void TenQuickPointsMakeFlashAndPointsRaiseHiScoreAndTotalPoints()
    {
        Game game = Road.Run();
        // Ten landings beat a HiScore of 7, making it 10, and raise TotalPoints from 9995 to
        // 10005.
        PlayerPrefs.SetInt("HiScore", 7);
        PlayerPrefs.SetInt("TotalPoints", 9995);
        for (int i = 0; i < 10; i++) game.Hop();
        Assert.True(HUDManager.AchiveFlash && HUDManager.AchiveBeatHiScore);
        Assert.Equal((10, 10005), (PlayerPrefs.GetInt("HiScore"), PlayerPrefs.GetInt("TotalPoints")));

        game = Road.Run();
        PlayerPrefs.SetInt("HiScore", 20);
        // Waiting 20 seconds first makes the ten points too slow for Flash, and 10 does not beat a
        // HiScore of 20.
        game.Wait(20);
        for (int i = 0; i < 10; i++) game.Hop();
        Assert.False(HUDManager.AchiveFlash || HUDManager.AchiveBeatHiScore);
    }

    [Fact]
    public void SpeedStopsAtTwo()
    {
        Game game = Road.Run();
        GameEngine.Speed = 1.999f;
        game.Hop();
        // A landing from 1.999 adds 0.002, giving 2.001; the next landing brings the speed back to
        // exactly 2.
        Assert.Equal(2.001f, GameEngine.Speed, 4);
        game.Hop();
        Assert.Equal(2f, GameEngine.Speed);
    }
}
