// The intro, the main menu and the screens it leads to, driven through the scenes the start builds.
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void IntroLeadsToTheMainMenuWhoseFadeShowsOnTheFirstArrivalOnly()
    {
        // The intro scene welvobex is still loaded at 2.9 s and the main menu at 3.1 s; this first
        // arrival counts one ContagemPublicidade and shows Fade, which is gone a second later.
        Game game = Start.Program();
        game.Wait(2.9f);
        Assert.Equal("welvobex", Application.loadedLevelName);
        game.Wait(0.2f);
        Assert.Equal("Main Menu", Application.loadedLevelName);
        Assert.Equal(1, PlayerPrefs.GetInt("ContagemPublicidade"));
        Assert.NotNull(game.Find("Fade"));
        game.Wait(1);
        Assert.Null(game.Find("Fade"));

        // Coming back from Credits with the back key is a second arrival, so no Fade is expected.
        game.Options();
        game.Tap("Credits");
        game.Back();
        game.Frame();
        Assert.Equal("Main Menu", Application.loadedLevelName);
        Assert.Null(game.Find("Fade"));
    }

    [Fact]
    public void AStartAfterTheTutorialWasFinishedGrantsComeback()
    {
        // A saved Tutorial 1 makes the start grant Comeback while the intro is still loaded, and
        // VerificaVolta records the grant.
        Game game = Start.Program(Start.Saved("int Tutorial 1"));
        game.Wait(1);
        Assert.Equal("welvobex", Application.loadedLevelName);
        Assert.Equal("Comeback", game.Text("Descreve"));
        Assert.Equal(1, PlayerPrefs.GetInt("VerificaVolta"));
    }

    [Fact]
    public void SoundTogglesAndTheChoiceHoldsAcrossLoadsAndStarts()
    {
        // The Sound button is reachable on the intro's first frame; turning it off stops the menu
        // music and saves SoundOn as 0.
        Game game = Start.Program();
        game.Frame();
        Assert.Equal("MenusBackgroundMusic", game.Music());
        game.Tap("Sound");
        Assert.Equal("SSoundOff", game.Sprite("Sound"));
        Assert.Null(game.Music());
        Assert.Equal(0, PlayerPrefs.GetInt("SoundOn"));
        // Waiting 3.1 s crosses into the main menu, whose button must still show the off sprite.
        game.Wait(3.1f);
        Assert.Equal("SSoundOff", game.Sprite("Sound"));
        game.Tap("Sound");
        Assert.Equal("SSoundOn", game.Sprite("Sound"));
        Assert.Equal("MenusBackgroundMusic", game.Music());

        // Turned off again before Play, the road scene must start silent and show the off sprite
        // as well.
        game.Tap("Sound");
        game.Tap("Play");
        game.Frame();
        Assert.Equal("Road Sheep", Application.loadedLevelName);
        Assert.Equal("SSoundOff", game.Sprite("Sound"));
        Assert.Null(game.Music());

        // A new start from the saved prefs reads SoundOn back, so the sound stays off.
        string prefs = Path.GetTempFileName();
        PlayerPrefs.Save(prefs);
        game = Start.Program(prefs);
        game.Frame();
        Assert.Equal("SSoundOff", game.Sprite("Sound"));
        Assert.Null(game.Music());
    }

    [Fact]
    public void BackKeyOrHomeOpensTheQuitPopupWhichClosesOrQuits()
    {
        // The back key opens the quit popup: the game pauses, Home is hidden and the music stops;
        // tapping the popup itself closes it and brings both back.
        Game game = Start.MainMenu();
        game.Back();
        Assert.True(HUDManager.InPause);
        Assert.Null(game.Find("Home"));
        Assert.Null(game.Music());
        game.Tap("popup(Clone)");
        Assert.Null(game.Find("popup(Clone)"));
        Assert.NotNull(game.Find("Home"));
        Assert.Equal("MenusBackgroundMusic", game.Music());

        // Home opens the same popup, and its certo button asks the engine to quit, which prints a
        // quit request.
        game.Tap("Home");
        Assert.NotNull(game.Find("popup(Clone)"));
        Start.Printed();
        game.Tap("certo");
        Assert.True(Engine.QuitRequested);
        Assert.Contains("quit requested", Start.Printed());
    }

    [Fact]
    public void OptionSlidesTheButtonsIntoAColumnAndBack()
    {
        Game game = Start.MainMenu();
        // 0.1 s after Option, the four buttons stand at y -2.1, -0.6, 1.1 and 2.7; Login stays
        // untappable because the default start is signed in.
        game.Tap("Option");
        game.Wait(0.1f);
        Assert.Equal(new[] { -2.1f, -0.6f, 1.1f, 2.7f }, new[] { "Achievements", "Credits", "LeaderBoard", "Login" }.Select(game.Y));
        Assert.True(game.Tappable("Achievements") && game.Tappable("Credits") && game.Tappable("LeaderBoard"));
        Assert.False(game.Tappable("Login"));

        // Calling Options() again closes the column, and every button returns to y -3.6, hidden
        // and untappable.
        game.Options();
        Assert.All(new[] { "Achievements", "Credits", "LeaderBoard", "Login" }, b => Assert.Equal(-3.6f, game.Y(b)));
        Assert.All(new[] { "Achievements", "Credits", "LeaderBoard", "Login" }, b => Assert.False(game.Tappable(b) || game.Find(b).GetComponent<Renderer>().enabled));
    }

    [Fact]
    public void SignedOutTheOptionsColumnOffersTheSignInButton()
    {
        // Started offline, the player stays signed out, so the column offers Login with its own
        // sprite.
        Game game = Start.MainMenu(offline: true);
        game.Options();
        Assert.True(game.Tappable("Login"));
        Assert.Equal("Login", game.Sprite("Login"));
    }

    [Fact]
    public void MenusLeadToTheirScenesAndHomeOrBackReturns()
    {
        Game game = Start.MainMenu();
        // Each tuple names a button, the scene it loads and whether Home (true) or the back key
        // (false) returns to the menu; a frame runs after each return before the column is opened
        // again.
        foreach ((string button, string level, bool home) in new[] { ("Credits", "Credits", true), ("LeaderBoard", "LeaderBoard", false), ("Achievements", "Trofeus", true) })
        {
            game.Options();
            game.Tap(button);
            Assert.Equal(level, Application.loadedLevelName);
            if (home) game.Tap("Home");
            else game.Back();
            Assert.Equal("Main Menu", Application.loadedLevelName);
            game.Frame();
        }
        game.Tap("Play");
        Assert.Equal("Road Sheep", Application.loadedLevelName);
    }

    [Fact]
    public void LinksOpenTheirPagesAndTheStorePagesMarkAchievements()
    {
        Game game = Start.MainMenu();
        Start.Printed();
        // Five link taps are expected to print five open-url lines in tap order: the site, the
        // Google+ page, the Facebook page and two store pages, and the two store taps also set
        // oClick's achievement flags.
        foreach (string link in new[] { "Site", "Gplus", "Facebook", "Estrela", "Norman" }) game.Tap(link);
        string[] urls = Start.Printed().Where(l => l.StartsWith("open url: ")).ToArray();
        Assert.Equal(5, urls.Length);
        Assert.StartsWith("open url: http://www.", urls[0]);
        Assert.Contains("plus.google.com", urls[1]);
        Assert.Contains("facebook.com", urls[2]);
        Assert.All(urls.Skip(3), u => Assert.StartsWith("open url: market://details?id=", u));
        Assert.True(oClick.AchiveStar && oClick.AchiveNorman);
    }

    [Fact]
    public void OpeningCreditsRecordsTheVisit()
    {
        // VerificaPassaCredits is checked one frame after Credits opens.
        Game game = Start.MainMenu();
        game.Options();
        game.Tap("Credits");
        game.Frame();
        Assert.Equal(1, PlayerPrefs.GetInt("VerificaPassaCredits"));
    }
}
