using System;
using System.IO;
using System.Linq;
using NAudio.Wave;
using UnityEngine;
using Xunit;

// One class: its tests share one ModLoaded(), as a run does, and run one at a time.
public class JobTests
{
    static JobTests()
    {
        BraneZo mod = new GameObject().AddComponent<BraneZo>();
        mod.ModFolder = Directory.CreateTempSubdirectory().FullName;
        foreach (string name in new[] { "100.wav", "50.wav", "pull up.wav", "500.txt" })
        {
            // Disposing the writer at once leaves a valid, empty WAV, so every file, the .txt too,
            // reads as audio and only its name sets it apart.
            new WaveFileWriter(Path.Combine(mod.ModFolder, name), new WaveFormat(8000, 16, 1)).Dispose();
        }
        mod.ModLoaded();
    }

    static Actor Spawn(bool isPlayer)
    {
        Actor actor = new GameObject().AddComponent<Actor>();
        actor.isPlayer = isPlayer;
        actor.gameObject.AddComponent<GearAnimator>();
        actor.gameObject.AddComponent<FlightInfo>();
        actor.gameObject.BroadcastMessage("Start");
        return actor;
    }

    static string Fly(GearAnimator.GearStates state, float verticalSpeed)
    {
        Actor actor = Spawn(true);
        actor.GetComponentInChildren<GearAnimator>().state = state;
        FlightInfo flightInfo = actor.GetComponentInChildren<FlightInfo>();
        flightInfo.verticalSpeed = verticalSpeed;
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        for (flightInfo.radarAltitude = 100; flightInfo.radarAltitude >= 0; flightInfo.radarAltitude--)
        {
            actor.gameObject.BroadcastMessage("Update");
        }
        // Each name ends with a newline, so two callouts come back as "100 50 ".
        return output.ToString().Replace(Environment.NewLine, " ");
    }

    [Fact]
    public void LoadsTheNumberedWavs()
    {
        // Only the numbered .wav files are expected, and Order makes the check independent of load
        // order.
        Assert.Equal(new[] { "100 100", "50 50" }, BraneZo.altitudeCallouts.Select(c => c.altitude + " " + c.clip.name).Order());
    }

    [Fact]
    public void FitsTheGpwsToThePlayersAircraftOnly()
    {
        Assert.NotNull(Spawn(true).GetComponentInChildren<DalroNorComponent>());
        Assert.Null(Spawn(false).GetComponentInChildren<DalroNorComponent>());
    }

    [Fact]
    public void PlaysEachCalloutPassedWithGearUpWhileDescending()
    {
        Assert.Equal("100 50 ", Fly(GearAnimator.GearStates.UP, -5));
        Assert.Equal("", Fly(GearAnimator.GearStates.DOWN, -5));
        Assert.Equal("", Fly(GearAnimator.GearStates.UP, 5));
    }
}
