/*
 * Checks the menu scene (0) and the ad-test scene (2) through the host's commands. A click is a
 * touch in screen points, matched against what each frame draws. After each step the test reads
 * back the settings, the draw list or the console log.
 */
using UnityEngine;
using Xunit;

public class MenuTests
{
    [Fact]
    public void SettingsDefaultToTrueAndAFalseStays()
    {
        // An empty setting, which is what PlayerPrefs gives for a key never set, becomes True
        // after a frame, while False is kept.
        Game.Load(0, music: "", sound: "False");
        Game.Run("wait 0.1");
        Assert.Equal(("True", "False"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
        Game.Load(0, music: "False", sound: "");
        Game.Run("wait 0.1");
        Assert.Equal(("False", "True"), (PlayerPrefs.GetString("MusicOn"), PlayerPrefs.GetString("SoundOn")));
    }

    [Fact]
    public void MusicButtonFlipsMusicOnAndMenuAudioFollows()
    {
        Game.Load(0);
        Game.Run("wait 0.1");
        Assert.True(Game.Get("MenuAudio").activeSelf);
        // On the 1280×800 screen, (200, 620) lands on the music button; the next click there hits
        // it again under its MusicOff name.
        Game.Run("click 200 620", "wait 0.1");
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
        Assert.False(Game.Get("MenuAudio").activeSelf);
        Assert.True(Game.Drew("button MusicOff"));
        Game.Run("click 200 620", "wait 0.1");
        Assert.Equal("True", PlayerPrefs.GetString("MusicOn"));
        Assert.True(Game.Get("MenuAudio").activeSelf);
    }

    [Fact]
    public void SoundButtonFlipsSoundOn()
    {
        Game.Load(0);
        Game.Run("click 1080 620", "wait 0.1");
        Assert.Equal("False", PlayerPrefs.GetString("SoundOn"));
        Assert.True(Game.Drew("button SoundOff"));
        // No wait is needed, because the click's own frame already flips the setting back.
        Game.Run("click 1080 620");
        Assert.Equal("True", PlayerPrefs.GetString("SoundOn"));
    }

    [Fact]
    public void MissionButtonShowsTheActivityIndicatorAndLoadsTheGame()
    {
        Game.Load(0);
        // The level loads at the end of the click's frame, so after this one command level 1 and
        // its Player already exist.
        Game.Run("click 640 375");
        Assert.Equal(1, Application.loadedLevel);
        Assert.True(menu.isPlay);
        Assert.True(Game.Get("Player"));
        // Dropping carriage returns lets the two log lines match under either newline convention.
        Assert.Contains("activity indicator style: Large\nactivity indicator started", Game.Log.ToString().Replace("\r", ""));
    }

    [Fact]
    public void MoreGamesAndShareButtonsCallTheAdsManager()
    {
        Game.Load(0);
        Game.Run("click 200 360");
        Assert.Contains("ads: more games shown", Game.Log.ToString());
        Game.Run("click 1080 360");
        Assert.Contains("ads: rate page shown", Game.Log.ToString());
    }

    [Fact]
    public void EscapeTogglesTheQuitDialogWhoseNoClosesItAndQuitQuits()
    {
        Game.Load(0);
        Game.Run("key Escape");
        Assert.True(Game.Drew("texture QuitBackground") && Game.Drew("button Quit") && Game.Drew("button No"));
        // While the dialog is up, the menu's own buttons are not drawn.
        Assert.False(Game.Drew("button Mission"));
        Game.Run("key Escape");
        Assert.True(Game.Drew("button Mission"));
        // (780, 500) hits No, which closes the dialog without quitting; (500, 500) below hits
        // Quit.
        Game.Run("key Escape", "click 780 500", "wait 0.1");
        Assert.True(Game.Drew("button Mission"));
        Assert.False(Application.quit);
        Game.Run("key Escape", "click 500 500");
        Assert.True(Application.quit);
    }

    [Fact]
    public void OpeningTheMenuInitiatesAdsAndShowsTheBannersAndTheInterstitial()
    {
        Game.Load(0);
        foreach (var shown in new[] { "initiated", "banner shown", "BC banner shown", "interstitial shown" })
            Assert.Contains("ads: " + shown, Game.Log.ToString());
    }

    [Fact]
    public void OnAHalfSizeScreenATouchAtHalfThePlaceHitsTheSameButton()
    {
        Game.Load(0);
        (Screen.width, Screen.height) = (640, 400);
        Game.Run("click 100 310");
        Assert.Equal("False", PlayerPrefs.GetString("MusicOn"));
    }
}

public class ShowAdTests
{
    [Fact]
    public void ClickOnShowAdsShowsClickOnThatFrameOnly()
    {
        Game.Load(2);
        Game.Run("click 100 100");
        Assert.True(Game.Drew("label click"));
        // The label is drawn only in the frame of the touch at (100, 100), not in the next frame
        // with the touch at (10, 10).
        Game.Run("click 10 10");
        Assert.False(Game.Drew("label click"));
    }
}
