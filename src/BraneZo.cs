/*
 * Loads the mod's altitude callouts and installs its Harmony patches when the mod starts.
 * ModLoaded applies every patch in this assembly, hooks scene and mission events, then starts one
 * coroutine for each WAV file in the mod folder whose name is a whole number. Each coroutine
 * appends its clip and number to the static altitudeCallouts list, which DalroNorComponent reads
 * every frame, so the list fills over later frames in completion order, not sorted by altitude.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using HarmonyLib;
using UnityEngine;
using UnityEngine.Networking;

public class BraneZo : VTOLMOD
{
    public static BraneZo instance;
    /// <summary>
    /// Shared by all callout components; LoadSounds recreates it empty, then the load coroutines
    /// append to it.
    /// </summary>
    public static List<GPWSCallout> altitudeCallouts;

    public class GPWSCallout
    {
        public float altitude;
        public AudioClip clip;

        public GPWSCallout(float altitude, AudioClip clip)
        {
            this.altitude = altitude;
            this.clip = clip;
        }
    }

    public override void ModLoaded()
    {
        Harmony harmony = new Harmony("gpwsmod.patches");
        harmony.PatchAll(Assembly.GetExecutingAssembly());

        base.ModLoaded();
        VTOLAPI.SceneLoaded += SceneLoaded;
        VTOLAPI.MissionReloaded += MissionReloaded;

        LoadSounds();

        instance = this;
    }

    void SceneLoaded(VTOLScenes scene)
    {

    }

    void MissionReloaded()
    {

    }

    void LoadSounds()
    {
        
        altitudeCallouts = new List<GPWSCallout>();

        string modPath = ModFolder;
        UnityEngine.Debug.Log("Checking for: " + modPath);

        if (Directory.Exists(modPath))
        {
            UnityEngine.Debug.Log(modPath + " exists!");
            DirectoryInfo dir = new DirectoryInfo(modPath);

            foreach (FileInfo i in dir.GetFiles("*.wav"))
            {
                int altitude = 0;

                // Only names that parse as an integer become callouts: "500.wav" gives 500, while
                // "warning.wav" is skipped.
                if (Int32.TryParse(i.Name.Replace(".wav", ""), out altitude))
                {
                    UnityEngine.Debug.Log("Loading audioClips");
                    StartCoroutine(LoadAudioFile(i.FullName, altitude));
                }
            }
        }
        else
        {
            UnityEngine.Debug.Log(modPath + " doesn't exist.");
        }
    }

    IEnumerator LoadAudioFile(string path, float altitude)
    {
        using (var www = UnityWebRequestMultimedia.GetAudioClip(path, AudioType.WAV))
        {
            yield return www.Send();

            if (www.isNetworkError)
            {
                UnityEngine.Debug.Log(www.error);
            }
            else
            {
                var clip = DownloadHandlerAudioClip.GetContent(www);
                altitudeCallouts.Add(new GPWSCallout(altitude, clip));
            }
        }

        UnityEngine.Debug.Log("Loaded " + path);
    }
}
