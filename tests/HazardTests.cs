/*
 * Drives the joystick, spear, axe, platform, turning-point, stone and snow scripts with engine
 * frames and hand-sent messages, then checks positions, angles and counts against worked numbers.
 * The GameTest constructor resets the engine first, so each test starts at time 0 with timeScale
 * 1, whatever an earlier test paused. Prefabs come from Prefab and are out of the live list, so
 * Count sees only their copies.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

/// <summary>The joystick, the moving hazards and platforms, the points' turning, stones and snow.</summary>
public class HazardTests : GameTest
{
    [Fact]
    public void TheJoystickGivesTheDragInsideThePadAndFallsBackToTheAxesWhenLetGo()
    {
        var pad = New<Image>();
        pad.rectTransform.sizeDelta = new Vector2(200, 200);
        pad.transform.position = new Vector3(100, 100);
        var knob = New<Image>();
        knob.transform.SetParent(pad.transform);
        var stick = pad.gameObject.AddComponent<VirtualJoyStick>();
        // One frame calls Start, if a script has one, before any pointer event arrives.
        Engine.Frame(0.02f);

        // The stub turns the press into the local point (50, 0), the screen point less the pad's
        // (100, 100). The test expects 0.5 across and a knob offset of 100/3, which is 0.5 times
        // the 200-wide pad divided by 3.
        stick.OnPointerDown(new PointerEventData { position = new Vector2(150, 100) });
        Assert.Equal((0.5f, 0f), (stick.Horizantal(), stick.Vertical()));
        Assert.Equal(100f / 3, knob.rectTransform.anchoredPosition.x, 3);

        // The drag's local point (300, 300) lies far outside the pad, yet the expected length is
        // exactly 1.
        stick.OnDrag(new PointerEventData { position = new Vector2(400, 400) });
        Assert.Equal(1, Math.Sqrt(stick.Horizantal() * stick.Horizantal() + stick.Vertical() * stick.Vertical()), 3);

        // Once the pointer is up, the stick should read the Horizontal axis and recentre the knob.
        // Input's axes are static and are not reset between tests, hence the zeroing at the end.
        Input.SetAxis("Horizontal", -1);
        stick.OnPointerUp(new PointerEventData());
        Assert.Equal((-1f, 0f), (stick.Horizantal(), stick.Vertical()));
        Assert.Equal(new Vector2(0, 0), knob.rectTransform.anchoredPosition);
        Input.SetAxis("Horizontal", 0);
    }

    [Fact]
    public void TheSpearMovesBackAlongZReturnsWhenItLeavesTheBottomAndStandsStillWhilePaused()
    {
        var spear = New<MizrakCode>();
        spear.transform.position = new Vector3(0, 0, 10);
        // Three frames of 0.02 s take z from 10 to 7, one unit a frame.
        Run(0.06f);
        Assert.Equal(7, spear.transform.position.z);
        // A Wall exit leaves z at 7; only a Bottom exit sends the spear back to where it started.
        spear.gameObject.SendMessage("OnTriggerExit", New<Collider>("Wall"));
        Assert.Equal(7, spear.transform.position.z);
        spear.gameObject.SendMessage("OnTriggerExit", New<Collider>("Bottom"));
        Assert.Equal(new Vector3(0, 0, 10), spear.transform.position);
        // A zero timeScale makes deltaTime 0, and Engine.Frame then skips FixedUpdate, so z must
        // stay at 10.
        Time.timeScale = 0;
        Run(0.06f);
        Assert.Equal(10, spear.transform.position.z);
    }

    [Fact]
    public void TheAxeTurnsEachPhysicsStepAndStandsStillWhilePaused()
    {
        var right = New<ShakeAxe>();
        var left = New<ShakeAxe>();
        left.Durum = "Sol";
        // Two frames turn the default axe to 10 degrees on z, and the one set to Sol to -10.
        Run(0.04f);
        Assert.Equal((10f, -10f), (right.transform.eulerAngles.z, left.transform.eulerAngles.z));
        Time.timeScale = 0;
        Run(0.04f);
        Assert.Equal(10, right.transform.eulerAngles.z);
    }

    [Fact]
    public void ThePlatformGoesToItsTargetAndComesBackAndStandsStillWhilePaused()
    {
        var platform = New<YuriyenYol>();
        (platform.hiz, platform.to, platform.target) = (1, 0, 3);
        // Select is lazy, so the frames run only while ToArray walks it, one per element. With hiz
        // 1 and target 3, z climbs 1, 2, 3, falls to 0, holds there one extra frame, then climbs
        // again.
        var path = Enumerable.Range(0, 8).Select(_ => { Engine.Frame(0.02f); return platform.transform.position.z; });
        Assert.Equal(new float[] { 1, 2, 3, 2, 1, 0, 0, 1 }, path.ToArray());
        Time.timeScale = 0;
        Run(0.04f);
        Assert.Equal(1, platform.transform.position.z);
    }

    [Fact]
    public void APointTurnsNinetyDegreesASecond()
    {
        var point = New<PointTurn>();
        // Fifty frames of 0.02 s make one second; the three-digit tolerance absorbs float rounding
        // in the sum.
        Run(1);
        Assert.Equal(90, point.transform.eulerAngles.z, 3);
    }

    [Fact]
    public void AStoneComesAtItsPlaceEachTimeTheTotalTimeHasPassed()
    {
        var stones = New<StonClonCode>();
        (stones.clonObj, stones.ClonPos, stones.totalTime) = (Prefab("Stone"), new GameObject(), 1);
        stones.ClonPos.transform.position = new Vector3(1, 2, 3);
        // After five 0.25 s frames the time is 1.25 and there is still no stone. The sixth frame,
        // at 1.5, brings the first one at ClonPos.
        Run(1.25f, 0.25f);
        Assert.Equal(0, Count("Stone"));
        Run(0.25f, 0.25f);
        Assert.Equal(new Vector3(1, 2, 3), Assert.Single(Engine.liveObjects, g => g.tag == "Stone").transform.position);
        // Twelve more frames reach 4.5 s, for three stones in all.
        Run(3, 0.25f);
        Assert.Equal(3, Count("Stone"));
    }

    [Fact]
    public void SnowFallsInsideTheMarkersAndEachFlakeMeltsAfterTenSeconds()
    {
        var snow = New<KarYagdir>();
        (snow.Right, snow.Left, snow.Next, snow.beHind) = (new GameObject(), new GameObject(), new GameObject(), new GameObject());
        snow.Left.transform.position = new Vector3(10, 0, 0);
        snow.Next.transform.position = new Vector3(0, 5, 20);
        snow.Kar = Prefab("Snow");
        // Instantiate copies each component, so every flake gets its own KarYokOlma.
        snow.Kar.AddComponent<KarYokOlma>();
        Engine.Frame(1);
        Assert.Equal(1, Count("Snow"));

        // Twenty-nine more one-second frames reach 30 s. With each flake melting after ten
        // seconds, about ten remain; the range leaves room for where spawn and melt times fall on
        // frame edges.
        Run(29, 1);
        var flakes = Engine.liveObjects.Where(g => g.tag == "Snow").Select(g => g.transform.position).ToList();
        Assert.InRange(flakes.Count, 10, 12);
        Assert.All(flakes, p => Assert.True(p.x >= 0 && p.x <= 10 && p.y == 5 && p.z >= 0 && p.z <= 20));
    }
}
