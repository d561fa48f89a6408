// Stand-in for Unity's web requests: they read the file at the path.
using System;
using System.IO;
using NAudio.Wave;

namespace UnityEngine.Networking;

public class UnityWebRequest : IDisposable
{
    public string url;
    public byte[] data;
    public bool isNetworkError;
    public string error;

    public object Send()
    {
        try
        {
            data = File.ReadAllBytes(url);
        }
        catch (Exception e)
        {
            isNetworkError = true;
            error = e.Message;
        }
        return null;
    }

    public void Dispose()
    {
    }
}

public static class UnityWebRequestMultimedia
{
    public static UnityWebRequest GetAudioClip(string uri, AudioType audioType) => new UnityWebRequest { url = uri };
}

public static class DownloadHandlerAudioClip
{
    public static AudioClip GetContent(UnityWebRequest www)
    {
        // Fails on a file that isn't a WAV.
        using (new WaveFileReader(new MemoryStream(www.data)))
        {
            return new AudioClip { name = Path.GetFileNameWithoutExtension(www.url) };
        }
    }
}
