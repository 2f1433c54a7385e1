/*
 * Tests for lives, level select, the menus, settings, music, social links and the intro, run
 * against a simulated engine. Each test seeds PlayerPrefs, creates components with New<T> and
 * wires their fields. It then steps one 0.02 s frame so each component sets itself up before the
 * assertions. After that, Run advances time and the tests check texts, the active scene,
 * PlayerPrefs and Time.timeScale.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.Video;
using Xunit;

/// <summary>Lives, the menus, level select, settings, sound, links and the intro.</summary>
public class MenuTests : GameTest
{
    /// <summary>
    /// Seeds the saved life count, the seconds left on the countdown and a last-visit time
    /// secondsAway in the past. It then returns the two texts the health component writes into.
    /// </summary>
    static (Text lives, Text countdown) Lives(int saved, float countdown, double secondsAway)
    {
        PlayerPrefs.SetInt("OnceAgain", 1);
        PlayerPrefs.SetInt("CanSayaci", saved);
        PlayerPrefs.SetFloat("Saniye", countdown);
        // Stored in the current culture's default DateTime format. For example, secondsAway 1100
        // puts the last visit 1100 s before now.
        PlayerPrefs.SetString("geldigimdekiZaman", DateTime.Now.AddSeconds(-secondsAway).ToString());
        var health = New<HealtUp>();
        (Text lives, Text countdown) texts = (New<Text>(), New<Text>());
        Engine.SetField(health, "CanTxt", texts.lives);
        Engine.SetField(health, "Sayac", texts.countdown);
        // One frame lets the component read the seeded prefs and fill both texts before the tests
        // look at them.
        Engine.Frame(0.02f);
        return texts;
    }

    [Fact]
    public void ALifeComesWhenTheCountdownRunsOutAndTheCountdownStopsAtFive()
    {
        // With 4 lives and a 1 s countdown, half a second later no life has come yet. The
        // countdown sits near 0.5, and the range allows for the frame step.
        var (lives, countdown) = Lives(4, 1, 0);
        Run(0.5f);
        Assert.Equal("4", lives.text);
        Assert.InRange(PlayerPrefs.GetFloat("Saniye"), 0.4f, 0.5f);

        // The countdown has now passed zero. Lives reach the cap of 5, Saniye is reset to 600 and
        // the countdown text is emptied.
        Run(1);
        Assert.Equal(new[] { "5", "5" }, new[] { lives.text, PlayerPrefs.GetInt("CanSayaci").ToString() });
        Assert.Equal(600, PlayerPrefs.GetFloat("Saniye"));
        Assert.Equal(string.Empty, countdown.text);
    }

    [Theory]
    [InlineData(1, 100, 1100, 3, 200)] // one life after 100 s, one after 700 s; the third needs 1300 s
    [InlineData(4, 100, 10000, 5, 0)] // never more than 5, and no countdown then
    [InlineData(2, 300, 100, 2, 200)] // away for less than the countdown only shortens it
    public void LivesEarnedWhileClosedAreAddedAtStart(int saved, float countdown, double secondsAway, int lives, float countdownLeft)
    {
        // Worked case for the first row: 100 s gives the second life and 700 s gives the third.
        // The next life would come at 1300 s, so 1300 - 1100 = 200 s is left.
        var texts = Lives(saved, countdown, secondsAway);
        Assert.Equal(lives.ToString(), texts.lives.text);
        // The 1.1 s tolerance covers the setup frame and the real clock moving between writing the
        // timestamp and reading it.
        if (lives < 5) Assert.InRange(PlayerPrefs.GetFloat("Saniye"), countdownLeft - 1.1f, countdownLeft);
        else Assert.Equal(string.Empty, texts.countdown.text);
    }

    static LvDisable LevelSelect()
    {
        // Three level buttons, each with two score texts at the same index.
        var select = New<LvDisable>();
        select.Levels = new[] { New<Button>(), New<Button>(), New<Button>() };
        select.GetMoney = new[] { New<Text>(), New<Text>(), New<Text>() };
        select.CtGetMoney = new[] { New<Text>(), New<Text>(), New<Text>() };
        Engine.Frame(0.02f);
        return select;
    }

    [Fact]
    public void LevelSelectOpensTheLevelsUpToTheSavedOneWithTheirBestScores()
    {
        // "level" 2 opens the first two levels. Keys "1" to "3" hold each level's best score.
        PlayerPrefs.SetInt("level", 2);
        PlayerPrefs.SetInt("1", 7);
        PlayerPrefs.SetInt("2", 4);
        PlayerPrefs.SetInt("3", 9);
        var select = LevelSelect();
        Assert.Equal(new[] { true, true, false }, select.Levels.Select(b => b.interactable));
        Assert.Equal(new[] { true, true, false }, select.GetMoney.Select(Shown));
        Assert.Equal(new[] { true, true, false }, select.CtGetMoney.Select(Shown));
        // Level 3's saved score of 9 is not written because that level is still locked.
        Assert.Equal(new[] { "7", "4", "" }, select.GetMoney.Select(t => t.text));

        // Even level 0 keeps the first level open. A value past the last button, such as 4, opens
        // every button.
        PlayerPrefs.SetInt("level", 0);
        Assert.Equal(new[] { true, false, false }, LevelSelect().Levels.Select(b => b.interactable));
        PlayerPrefs.SetInt("level", 4); // the last level finished
        Assert.Equal(new[] { true, true, true }, LevelSelect().Levels.Select(b => b.interactable));
    }

    [Theory]
    [InlineData(40, false)]
    [InlineData(39, true)]
    public void TheChapterLockGoesAtFortyPoints(int points, bool locked)
    {
        // 40 points hides both lock images and the lock text, and 39 keeps all three shown.
        PlayerPrefs.SetInt("point", points);
        var chapter = New<Kilitlibolum>();
        (chapter.i1, chapter.i2, chapter.t1) = (New<Image>(), New<Image>(), New<Text>());
        Engine.Frame(0.02f);
        Assert.Equal(new[] { locked, locked, locked }, new[] { Shown(chapter.i1), Shown(chapter.i2), Shown(chapter.t1) });
    }

    static TurnToMenu Menu()
    {
        var menu = New<TurnToMenu>();
        menu.LoadingTxt = New<Text>();
        // "Play" is a marker, so a test can tell whether a load or setup overwrote the label.
        menu.LoadingTxt.text = "Play";
        Engine.Frame(0.02f);
        return menu;
    }

    [Fact]
    public void MenuButtonsLoadTheirScenes()
    {
        // Starting in scene "1" means NextLv should load "2".
        SceneManager.LoadScene("1");
        var menu = Menu();
        // Setting up the menu stamps the current time under geldigimdekiZaman.
        Assert.InRange(DateTime.Parse(PlayerPrefs.GetString("geldigimdekiZaman")), DateTime.Now.AddSeconds(-2), DateTime.Now);
        // A paused time scale shows that NextLv sets it back to 1.
        Time.timeScale = 0;
        menu.NextLv();
        Assert.Equal(("2", 1f), (ActiveScene(), Time.timeScale));
        menu.ComeBack();
        Assert.Equal("AnaMenu", ActiveScene());
        menu.plyBtn();
        Assert.Equal("0", ActiveScene());
        menu.Chapters();
        Assert.Equal("Chapters", ActiveScene());
        // A menu created while in the Chapters scene clears its loading label.
        Assert.Equal(string.Empty, Menu().LoadingTxt.text);
        menu.GameExt();
        Assert.True(Application.quitRequested);
    }

    [Fact]
    public void LevelsLoadOnlyWithLivesLeft()
    {
        SceneManager.LoadScene("1");
        var menu = Menu();
        // With no saved life count, neither call leaves scene "1" and the label stays "Play".
        menu.getLv("2");
        menu.TryIt();
        Assert.Equal(("1", "Play"), (ActiveScene(), menu.LoadingTxt.text));
        Assert.True(Live(menu));

        // With one saved life, TryIt still stays in scene "1", but Live(menu) turns false. A later
        // getLv then loads scene "2" and shows "LOADING...".
        PlayerPrefs.SetInt("CanSayaci", 1);
        menu.TryIt();
        Assert.Equal("1", ActiveScene());
        Assert.False(Live(menu));
        menu.getLv("2");
        Assert.Equal(("2", "LOADING..."), (ActiveScene(), menu.LoadingTxt.text));
    }

    [Fact]
    public void TheSettingsMenuSwapsItsControlsAndPausesTheGame()
    {
        var settings = New<SettingController>();
        var fields = typeof(SettingController).GetFields();
        // Every public field is filled by its type: Text fields get a Text, and all others get a
        // Button.
        foreach (var field in fields) field.SetValue(settings, field.FieldType == typeof(Text) ? New<Text>() : New<Button>());
        // The controls that belong to the open settings menu; every other field belongs to the
        // closed state.
        var menuControls = new[] { "back1", "back2", "Soundbtn", "backbtn", "text2", "facebook", "instagram", "twitter", "MenuDon", "tryitMenu" };
        void AssertMenu(bool open)
        {
            // Open shows exactly the listed controls and hides the settings component itself, with
            // time stopped. Closed is the reverse, with the time scale at 1.
            Assert.All(fields, field => Assert.Equal(menuControls.Contains(field.Name) == open, Shown((Component)field.GetValue(settings))));
            Assert.Equal((!open, open ? 0f : 1f), (Shown(settings), Time.timeScale));
        }
        Engine.Frame(0.02f);
        AssertMenu(false);
        settings.menuVisible();
        AssertMenu(true);
        settings.menuHide();
        AssertMenu(false);
    }

    [Fact]
    public void MusicStartsMutedAndItsSwitchIsRememberedAtTheNextStart()
    {
        SoundScript Sound()
        {
            // Image, Button and SoundScript sit on one object, because the script's Sound button
            // image gets the on or off sprite.
            var sound = New<Image>().gameObject.AddComponent<Button>().gameObject.AddComponent<SoundScript>();
            (sound.on, sound.off, sound.State) = (new Sprite(), new Sprite(), New<Text>());
            Engine.Frame(0.02f);
            return sound;
        }
        void AssertMusic(SoundScript sound, bool on)
        {
            // Music on means volume 1, the label "Müzik Açık" and stateSes 1. Off means 0, "Müzik
            // Kapalı" and 0.
            Assert.Equal((on ? 1f : 0f, on ? "Müzik Açık" : "Müzik Kapalı", on ? 1 : 0), (AudioListener.volume, sound.State.text, PlayerPrefs.GetInt("stateSes")));
            Assert.Same(on ? sound.on : sound.off, sound.Sound.image.overrideSprite);
        }
        var first = Sound();
        AssertMusic(first, false);
        first.MusicOnOff();
        AssertMusic(first, true);

        // After the reset, the new SoundScript has to start with music on from the stateSes value
        // the first switch left.
        Engine.Reset("AnaMenu");
        var next = Sound();
        AssertMusic(next, true);
        next.MusicOnOff();
        AssertMusic(next, false);
    }

    [Fact]
    public void EachSocialButtonOpensItsPage()
    {
        var social = New<SocialMedia>();
        // The rating button also opens a facebook.com page. Only a substring of the opened URL is
        // checked.
        foreach (var (click, site) in new (Action, string)[] { (social.Facebook, "facebook.com"), (social.Instagram, "instagram.com"), (social.Twitter, "twitter.com"), (social.BiziDerecelendir, "facebook.com") })
        {
            click();
            Assert.Contains(site, Application.openedURL);
        }
    }

    [Fact]
    public void TheIntroLeadsFromTheSplashToTheMainMenuAndPlaysItsVideoOncePrepared()
    {
        // With a 1 s wait, the scene is still Splash at 0.9 s and Intro by 1.1 s.
        New<WeitSecond>().weritforsecond = 1;
        Run(0.9f);
        Assert.Equal("Splash", ActiveScene());
        Run(0.2f);
        Assert.Equal("Intro", ActiveScene());

        New<IntroExt>();
        // With zero preparation time, the video and audio play at once, and the video texture is
        // shown on the RawImage.
        var intro = Intro(0);
        Assert.True(intro.videoPlayer.isPlaying && intro.audioSource.isPlaying);
        Assert.Same(intro.videoPlayer.texture, intro.rawImage.texture);
        // The move to AnaMenu comes between 1.8 and 2.0 s after the intro starts.
        Run(1.8f);
        Assert.Equal("Intro", ActiveScene());
        Run(0.2f);
        Assert.Equal("AnaMenu", ActiveScene());

        // With 1.5 s of preparation, nothing plays at 1.1 s, and both the video and audio play by
        // 2.1 s.
        var slow = Intro(1.5f);
        Run(1.1f);
        Assert.False(slow.videoPlayer.isPlaying || slow.audioSource.isPlaying);
        Run(1);
        Assert.True(slow.videoPlayer.isPlaying && slow.audioSource.isPlaying);
        Assert.NotNull(slow.rawImage.texture);
    }

    static introcode1 Intro(float preparingSeconds)
    {
        var intro = New<introcode1>();
        (intro.rawImage, intro.videoPlayer, intro.audioSource) = (New<RawImage>(), New<VideoPlayer>(), New<AudioSource>());
        intro.videoPlayer.preparingSeconds = preparingSeconds;
        Engine.Frame(0.02f);
        return intro;
    }

    [Fact]
    public void TheIntroMusicPlaysItsSecondClipFirst()
    {
        var audio = New<IntroAudio>();
        (audio.soundSource, audio.soundSource1, audio.hurtSound, audio.hurtSound1) = (New<AudioSource>(), New<AudioSource>(), new AudioClip(), new AudioClip());
        // Both sources stay silent for at least 3.9 s. soundSource1 with hurtSound1 starts by 4.5
        // s, and soundSource with hurtSound by 6.5 s.
        Run(3.9f);
        Assert.False(audio.soundSource1.isPlaying || audio.soundSource.isPlaying);
        Run(0.6f);
        Assert.Equal((true, false), (audio.soundSource1.isPlaying, audio.soundSource.isPlaying));
        Assert.Same(audio.hurtSound1, audio.soundSource1.clip);
        Run(2);
        Assert.True(audio.soundSource.isPlaying);
        Assert.Same(audio.hurtSound, audio.soundSource.clip);
    }

    [Fact]
    public void ThePanelSlidesDownAndBlocksComeEverySixTenthsOfASecond()
    {
        var panel = New<MenuAnimate>();
        panel.lv1 = new GameObject().transform;
        // The panel starts at y 0, is placed at y 249 after one frame, and is down at y 134 after
        // 3 s; x stays 5 throughout.
        panel.lv1.position = new Vector3(5, 0);
        var blocks = New<MenuAnimation>();
        (blocks.Pointer, blocks.block) = (new GameObject(), Prefab("Block"));
        // Two children under Pointer mark the spawn spots: the first stays at x 0, and the second
        // is moved to x 3.
        for (int i = 0; i < 2; i++) New<Collider>().transform.SetParent(blocks.Pointer.transform);
        blocks.Pointer.transform.GetChild(1).position = new Vector3(3, 0);
        Engine.Frame(0.02f);
        Assert.Equal(new Vector3(5, 249), panel.lv1.position);

        Run(3);
        Assert.Equal(new Vector3(5, 134), panel.lv1.position);
        var spawned = Engine.liveObjects.Where(g => g.tag == "Block").Select(g => g.transform.position.x).ToList();
        // Three seconds at one block per 0.6 s gives 5 blocks, each at one of the two spawn x
        // positions.
        Assert.Equal(5, spawned.Count);
        Assert.All(spawned, x => Assert.Contains(x, new[] { 0f, 3f }));
    }
}
