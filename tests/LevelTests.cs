/*
 * Builds a level-1 player with the level and point scripts, the end-of-run buttons and a block of
 * three points. It then sends the physics messages a run would bring and reads the outcome from
 * PlayerPrefs, from which objects are shown, and from the live list. Saved gathers the keys that
 * the Program.cs printout labels as saved level, points, level 1's best score and its last score.
 * The jump, trampoline and text tests build their objects alone, outside any level.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>The player in a level: points, the finish, enemies, jumps, trampolines and texts.</summary>
public class LevelTests : GameTest
{
    static LevelUp Level()
    {
        // The scene is loaded first because LoadScene clears every live object and coroutine;
        // anything made before it would get no frames. PlayerPrefs survive the load, which the
        // multi-run test relies on.
        SceneManager.LoadScene("1");
        var player = new GameObject { tag = "Player" };
        player.AddComponent<AudioSource>();
        // The effect is a prefab and out of the live list, so liveObjects shows only its copies.
        player.AddComponent<PointDestroy>().effect = Prefab("Effect");
        var level = player.AddComponent<LevelUp>();
        (level.OlmadiBu, level.next, level.home, level.jump, level.TryIt) = (New<Button>(), New<Button>(), New<Button>(), New<Button>(), New<Button>());
        level.joystck = New<Image>();
        level.block = new GameObject();
        for (int i = 0; i < 3; i++)
        {
            var point = New<Collider>("Point");
            // Each point sits at (i, 1, 0) under the block, so the first one is at (0, 1, 0).
            point.transform.position = new Vector3(i, 1, 0);
            point.transform.SetParent(level.block.transform);
        }
        // This frame runs Start on the new scripts before any message is sent.
        Engine.Frame(0.02f);
        return level;
    }

    static void PickUp(LevelUp level, int count)
    {
        // Child 0 is used every time: a touched point leaves the block, so each send reaches the
        // next point.
        for (int i = 0; i < count; i++) level.gameObject.SendMessage("OnTriggerEnter", level.block.transform.GetChild(0).GetComponent<Collider>());
    }

    static void Finish(LevelUp level) => level.gameObject.SendMessage("OnTriggerExit", New<Collider>("Finish"));

    static int[] Saved() => new[] { PlayerPrefs.GetInt("level"), PlayerPrefs.GetInt("point"), PlayerPrefs.GetInt("1"), PlayerPrefs.GetInt("11") };

    [Fact]
    public void FinishingALevelSavesItsScoreAndShowsTheEndButtons()
    {
        var level = Level();
        PickUp(level, 2);
        Finish(level);

        // From empty prefs, picking two points saves level 1, 2 points, and 2 as both the best and
        // the last score.
        Assert.Equal(new[] { 1, 2, 2, 2 }, Saved());
        Assert.True(Shown(level.next) && Shown(level.home) && Shown(level.OlmadiBu));
        // Shown(level) is the player object itself, which is hidden along with the jump button,
        // the joystick and try-again.
        Assert.False(Shown(level.jump) || Shown(level.joystck) || Shown(level) || Shown(level.TryIt));
    }

    [Fact]
    public void TheLevelRisesOnlyAtTheSavedLevelAndPointsOnlyByTheImprovement()
    {
        PlayerPrefs.SetInt("level", 1);
        PlayerPrefs.SetInt("1", 2);
        PlayerPrefs.SetInt("point", 2);
        // The run starts from saved level 1, best 2 and points 2. One point raises the level to 2
        // and records last 1, leaving best and points alone. The same run again changes nothing
        // more. Three points lift best and last to 3, and points by the improvement of 1, to 3.
        foreach (var (picked, saved) in new[] { (1, new[] { 2, 2, 2, 1 }), (1, new[] { 2, 2, 2, 1 }), (3, new[] { 2, 3, 3, 3 }) })
        {
            // Each pass reloads scene 1, which clears the last run's objects while the prefs carry
            // over.
            var level = Level();
            PickUp(level, picked);
            Finish(level);
            Assert.Equal(saved, Saved());
        }
    }

    [Fact]
    public void AnEnemyEndsTheRunUnlessDeveloperIsSet()
    {
        var level = Level();
        level.DeatClip = new AudioClip();
        var enemy = New<Collider>("Dusman");
        // With Developer at 1, the enemy touch leaves the player and jump button shown and
        // try-again hidden.
        PlayerPrefs.SetInt("Developer", 1);
        level.gameObject.SendMessage("OnTriggerEnter", enemy);
        Assert.True(Shown(level) && Shown(level.jump) && !Shown(level.TryIt));

        // At 0 the same touch ends the run: try-again and home show, the controls and player hide,
        // and the source plays DeatClip.
        PlayerPrefs.SetInt("Developer", 0);
        level.gameObject.SendMessage("OnTriggerEnter", enemy);
        Assert.True(Shown(level.TryIt) && Shown(level.home));
        Assert.False(Shown(level.jump) || Shown(level.joystck) || Shown(level));
        var audio = level.GetComponent<AudioSource>();
        Assert.True(audio.clip == level.DeatClip && audio.isPlaying);
    }

    [Fact]
    public void APointTouchedLeavesItsBlockForAnEffectAndASound()
    {
        var level = Level();
        var points = level.GetComponent<PointDestroy>();
        points.ps = new AudioClip();
        // A Finish-tagged touch takes no point, so the block keeps all three.
        level.gameObject.SendMessage("OnTriggerEnter", New<Collider>("Finish"));
        Assert.Equal(3, level.block.transform.childCount);

        PickUp(level, 1);
        Assert.Equal(2, level.block.transform.childCount);
        // The effect copy appears where the touched point was, (0, 1, 0), and the source plays the
        // clip given to PointDestroy.
        Assert.Equal(new Vector3(0, 1, 0), Assert.Single(Engine.liveObjects, g => g.tag == "Effect").transform.position);
        Assert.True(level.GetComponent<AudioSource>().clip == points.ps && level.GetComponent<AudioSource>().isPlaying);
    }

    [Fact]
    public void JumpingNeedsGroundThatIsNotAPoint()
    {
        var player = new GameObject();
        var body = player.AddComponent<Rigidbody>();
        player.AddComponent<AudioSource>();
        var jump = player.AddComponent<JumpScript>();
        jump.js = new AudioClip();
        Engine.Frame(0.02f);
        // Before any contact, and while touching only a Point-tagged collider, jumper adds nothing
        // to the velocity.
        jump.jumper();
        player.SendMessage("OnCollisionStay", new Collision(New<Collider>("Point")));
        jump.jumper();
        Assert.Equal(0, body.velocity.y);

        // Untagged ground lets the jump through. The stub Rigidbody sums forces into velocity, so
        // (0, 325, 0) is the push itself.
        player.SendMessage("OnCollisionStay", new Collision(New<Collider>()));
        jump.jumper();
        Assert.Equal(new Vector3(0, 325, 0), body.velocity);
        Assert.True(player.GetComponent<AudioSource>().clip == jump.js && player.GetComponent<AudioSource>().isPlaying);

        // Once the ground is left, a further call adds nothing, so y stays at 325.
        player.SendMessage("OnCollisionExit", new Collision(New<Collider>()));
        jump.jumper();
        Assert.Equal(325, body.velocity.y);
    }

    [Fact]
    public void ATrampolinePushesUpAndForwardAndACatapultRepeatsItAfterAPause()
    {
        var body = New<Rigidbody>();
        var trampoline = body.gameObject.AddComponent<TrambolinCode>();
        trampoline.TrambolinJump = 500;
        // Two seconds pass first, so the trampoline is touched at time 2.
        Run(2);
        body.gameObject.SendMessage("OnTriggerEnter", New<Collider>("Trambolin"));
        // A TrambolinJump of 500 gives a push of (0, 500, 150).
        Assert.Equal(new Vector3(0, 500, 150), body.velocity);

        var catapult = New<Collider>("Cataput");
        body.gameObject.SendMessage("OnTriggerStay", catapult);
        // Neither the stay at time 2 nor the one 1.4 s later adds anything. One 0.2 s after that
        // repeats the push, doubling the velocity to (0, 1000, 300).
        Run(1.4f);
        body.gameObject.SendMessage("OnTriggerStay", catapult);
        Assert.Equal(500, body.velocity.y);
        Run(0.2f);
        body.gameObject.SendMessage("OnTriggerStay", catapult);
        Assert.Equal(new Vector3(0, 1000, 300), body.velocity);
    }

    [Theory]
    [InlineData("OnTriggerEnter")]
    [InlineData("OnCollisionEnter")]
    public void ThePlayersTouchMakesTheTextAppearOnce(string touch)
    {
        var clone = New<TextClonMate>();
        clone.kinmtc = New<Rigidbody>();
        clone.OBJ = Prefab("Text");
        clone.InPos = new GameObject();
        clone.InPos.transform.position = new Vector3(1, 2, 3);
        var player = New<Collider>("Player");
        // OnCollisionEnter takes a Collision, so the collider is wrapped for that case and passed
        // bare for triggers.
        object Touch(Collider collider) => touch == "OnTriggerEnter" ? collider : new Collision(collider);
        Engine.Frame(0.02f);
        clone.gameObject.SendMessage(touch, Touch(New<Collider>("Ground")));
        Assert.Equal(0, Count("Text"));

        // After the player's touch, both other kinds of touch are sent as well, yet a single Text
        // remains, placed at InPos.
        clone.gameObject.SendMessage(touch, Touch(player));
        clone.gameObject.SendMessage("OnTriggerEnter", player);
        clone.gameObject.SendMessage("OnCollisionEnter", new Collision(player));
        Assert.Equal(new Vector3(1, 2, 3), Assert.Single(Engine.liveObjects, g => g.tag == "Text").transform.position);
    }

    [Fact]
    public void ATextVanishesAtThePlayersTouch()
    {
        var text = New<TextYokOl>();
        text.gameObject.SendMessage("OnTriggerEnter", New<Collider>("Ground"));
        Assert.True(Live(text));
        // Only the player's touch destroys the text; Live checks it against the engine's live
        // list.
        text.gameObject.SendMessage("OnTriggerEnter", New<Collider>("Player"));
        Assert.False(Live(text));
    }
}
