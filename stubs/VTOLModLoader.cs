// Stand-in for VTOL VR's mod loader: what the mod calls of it.
using System;

public class VTOLMOD : UnityEngine.MonoBehaviour
{
    // The folder that the loader hands the mod.
    public string ModFolder;

    public virtual void ModLoaded()
    {
    }
}

public enum VTOLScenes
{
}

public static class VTOLAPI
{
    public static Action<VTOLScenes> SceneLoaded;
    public static Action MissionReloaded;
}
