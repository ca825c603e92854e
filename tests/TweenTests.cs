/*
 * Drives the scale and rotation tweens and two effect components frame by frame, on objects the
 * test creates; Dispose destroys them and zeroes the static time deltas. Time is set by hand.
 * Second advances one second of unscaled time while game time stands still, so at Speed 0.5 each
 * step moves a tween half of one pass. Progress maps a scale of 1 to 3 or an angle of 0 to 90 onto
 * the range 0 to 1.
 */
using System;
using System.Collections.Generic;
using FENVEVEX;
using UnityEngine;
using Xunit;

/// <summary>Tweens and effects, on objects of their own, destroyed after.</summary>
public class TweenTests : IDisposable
{
    private readonly List<GameObject> made = new List<GameObject>();

    public void Dispose()
    {
        foreach (GameObject go in made)
            UnityEngine.Object.Destroy(go);
        // Time is static, so deltas left set would move the tweens of later tests.
        Time.deltaTime = Time.unscaledDeltaTime = 0;
    }

    /// <summary>An inactive object, so its scripts wake when the test activates it.</summary>
    private GameObject Make(string name)
    {
        var go = new GameObject(name);
        // Fields such as playType are set while the object is inactive, so the tween reads them
        // when SetActive(true) wakes it.
        go.SetActive(false);
        made.Add(go);
        return go;
    }

    /// <summary>A scale tween from 1 to 3 or a rotation tween from 0 to 90 degrees about z,
    /// Speed 0.5 over the default 0..1 curve, so one pass takes 2 seconds.</summary>
    private GameObject Tween(string kind, TweenType type, bool finishDestroy = false)
    {
        GameObject go = Make(kind + "-" + type + "-" + finishDestroy);
        if (kind == "scale")
        {
            var tween = go.AddComponent<UITweenScale>();
            tween.playType = type;
            tween.tagetScale = new Vector3(3, 3, 3);
            tween.finishDestroy = finishDestroy;
        }
        else
        {
            var tween = go.AddComponent<UITweenRotation>();
            tween.playType = type;
            tween.tagetRotation = new Vector3(0, 0, 90);
            tween.finishDestroy = finishDestroy;
        }
        go.SetActive(true);
        return go;
    }

    /// <summary>How far along the tween is: 0 at the start, 1 at the target.</summary>
    private static float Progress(GameObject go, string kind)
    {
        // For example, a scale of 2 gives (2 - 1) / 2 = 0.5, and an angle of 45 gives 0.5.
        return kind == "scale" ? (go.transform.localScale.x - 1) / 2 : go.transform.localEulerAngles.z / 90;
    }

    /// <summary>One second of real time while the game's time stands still.</summary>
    private static void Second()
    {
        Time.unscaledDeltaTime = 1;
        Time.deltaTime = 0;
        PlayerLoop.Step();
    }

    private static float[] Run(GameObject go, string kind, int seconds)
    {
        var seen = new float[seconds];
        for (int i = 0; i < seconds; i++)
        {
            Second();
            seen[i] = Progress(go, kind);
        }
        return seen;
    }

    [Theory]
    [InlineData("scale", false)]
    [InlineData("scale", true)]
    [InlineData("rotation", false)]
    [InlineData("rotation", true)]
    public void OnceEndsAtTheTarget(string kind, bool finishDestroy)
    {
        GameObject go = Tween(kind, TweenType.once, finishDestroy);
        // The tween reaches the target after two seconds and stays there. With finishDestroy the
        // object is then gone, so Find returns null.
        Assert.Equal(new[] { 0.5f, 1, 1, 1 }, Run(go, kind, 4));
        Assert.Equal(!finishDestroy, GameObject.Find(go.name) != null);
    }

    [Theory]
    [InlineData("scale")]
    [InlineData("rotation")]
    public void LoopRestartsFromTheStart(string kind)
    {
        GameObject go = Tween(kind, TweenType.loop);
        // The tween reaches the target at two seconds and jumps back to the start.
        Assert.Equal(new[] { 0.5f, 0, 0.5f, 0 }, Run(go, kind, 4));
    }

    [Theory]
    [InlineData("scale")]
    [InlineData("rotation")]
    public void PingPangTurnsBackAtEitherEnd(string kind)
    {
        GameObject go = Tween(kind, TweenType.pingPang);
        // The tween turns back at the target at two seconds, reaches the start at four and heads
        // out again.
        Assert.Equal(new[] { 0.5f, 1, 0.5f, 0, 0.5f, 1 }, Run(go, kind, 6));
    }

    [Fact]
    public void ScaleReEnabledMidwayStartsAgainFromItsAwakeScale()
    {
        GameObject go = Tween("scale", TweenType.once);
        Second();
        // Toggling the object resets the tween to the scale it had on waking, here 1.
        go.SetActive(false);
        go.SetActive(true);
        Assert.Equal(0, Progress(go, "scale"));
        Assert.Equal(new[] { 0.5f, 1 }, Run(go, "scale", 2));
    }

    [Fact]
    public void WithoutIgnoreTimeScaleTheTweenFollowsGameTime()
    {
        GameObject go = Tween("scale", TweenType.once);
        go.GetComponent<UITweenScale>().IgnoreTimeScale = false;
        Second();
        // Without IgnoreTimeScale the tween uses deltaTime, which Second keeps at 0, so nothing
        // moves.
        Assert.Equal(0, Progress(go, "scale"));

        Time.deltaTime = 1;
        PlayerLoop.Step();
        Assert.Equal(0.5f, Progress(go, "scale"));
    }

    // ---- effects

    [Fact]
    public void AnimPlayPlaysEveryFilledSlotOnEnable()
    {
        GameObject go = Make("effect");
        var play = go.AddComponent<AnimPlay>();
        var particles = go.AddComponent<ParticleSystem>();
        var animation = go.AddComponent<Animation>();
        var audio = go.AddComponent<AudioSource>();
        // The null slots are skipped, and the filled ones still play.
        play.particals = new[] { null, particles };
        play.animations = new[] { animation, null };
        play.audios = new[] { audio };
        Assert.False(particles.isPlaying || animation.isPlaying || audio.isPlaying);

        go.SetActive(true);
        Assert.True(particles.isPlaying && animation.isPlaying && audio.isPlaying);
    }

    [Fact]
    public void TheAnimationEndEventHidesItsObject()
    {
        GameObject go = Make("animated");
        go.AddComponent<AnimationCtrl>();
        go.SetActive(true);

        // The end event sent by the animation deactivates the object.
        go.SendMessage("OnAnimationEnd", null);
        Assert.False(go.activeSelf);
    }
}
