/*
 * Checks race scenes: lap counting at the finish line for the player and AI cars, the animated
 * water on Map3 and the minimap camera. Trigger entries are simulated with "enter <object> <tag>"
 * commands, and state is read directly from the scripts.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class RaceTests : Game
{
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void LapsCountAfterTheCheckpointAndTheLastStopsTheCar(bool adsRemoved)
    {
        if (adsRemoved)
            PlayerPrefs.SetInt("Ads Removed", 1);
        // A finish crossing before the checkpoint is not counted, so Laps stays 0.
        Run("pref NumberofLap 2", "load CarScene", "frames 1", "enter FinishLine Player Car");
        Assert.Equal(0, FinishLineScript.Laps);

        Run("enter CheckPoint Player Car", "enter FinishLine Player Car");
        Assert.Equal(1, Get<MyCar>().lap);
        Assert.False(Get<MyCar>().stopped);

        // With wrongWay set, two finish crossings without a checkpoint still count, taking lap
        // from 1 to 3. Passing NumberofLap 2 stops the car, hides the position display and shows
        // one interstitial unless Ads Removed is 1.
        Get<MyCar>().wrongWay = true;
        string printed = Run("enter FinishLine Player Car", "enter FinishLine Player Car");
        Assert.Equal(3, Get<MyCar>().lap);
        Assert.True(Get<MyCar>().stopped);
        Assert.Equal(adsRemoved ? 0 : 1, printed.Split("interstitial shown").Length - 1);
        Assert.False(Get<MyCar>().poistionDisplay);
    }

    [Theory]
    [InlineData("AICar1", "EnemyCar")]
    [InlineData("AICar2", "EnemyCarr")]
    [InlineData("AICar3", "EnemyCar2")]
    [InlineData("AICar4", "EnemyCar3")]
    public void AICarFinishesOnceAtTheLapCount(string car, string tag)
    {
        Run("pref NumberofLap 2", "load desrt", "frames 1", "enter FinishLine " + tag, "enter CheckPoint " + tag);
        Run("enter FinishLine " + tag, "frames 1", "enter FinishLine " + tag);
        // finishTime must keep the value captured here. The later crossings, a frame on, leave it
        // unchanged, so an AI car finishes only once.
        float finished = Time.time;
        Run("frames 1", "enter FinishLine " + tag, "enter FinishLine " + tag);

        Assert.Equal(finished, ((dynamic)Host.Find(car).Components.First()).finishTime);
    }

    [Fact]
    public void WaterMovesAndChangesOnEachKey()
    {
        Run("load Map3", "frames 10");
        Material water = Host.Find("Water1").Components.OfType<Renderer>().First().material;
        // The texture offset follows a ping-pong between 0 and 100 at speed 0.7, scaled by 0.15.
        Assert.Equal(Mathf.PingPong(Time.time * 0.7f, 100) * 0.15f, water.mainTextureOffset.x);
        Assert.Equal(0.5f, water.color.a);
        Assert.Equal(3f, water.mainTextureScale.y);

        Run("key");
        Assert.True(Host.Find("Water2").activeSelf && !Host.Find("Water1").activeSelf);
        Run("key");
        Assert.True(Host.Find("Water1").activeSelf && !Host.Find("Water2").activeSelf);
    }

    [Fact]
    public void MiniCameraStartsActiveAndDestroyDeactivatesIt()
    {
        Run("load CarScene", "frames 1");
        Assert.True(Host.Find("MiniCamera").activeSelf);

        Run("send MiniCamera Destroy");
        Assert.False(Host.Find("MiniCamera").activeSelf);
    }
}
