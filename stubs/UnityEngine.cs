// Stand-in for the Unity engine: only the members this plugin and its example call. A web request
// for a file:/// URI really reads that file and decodes it as WAV with NAudio.
using System;
using System.IO;
using NAudio.Wave;

namespace UnityEngine
{
    public class AudioClip
    {
        public AudioClip(int channels, int frequency, int samples)
        {
            this.channels = channels;
            this.frequency = frequency;
            this.samples = samples;
        }

        public int channels { get; }
        public int frequency { get; }
        public int samples { get; }
    }

    public enum AudioRolloffMode
    {
        Logarithmic,
        Linear
    }

    public enum AudioType
    {
        WAV
    }

    public class AudioSource
    {
        // The engine's defaults for a new audio source.
        public AudioRolloffMode rolloffMode = AudioRolloffMode.Logarithmic;
        public float minDistance = 1f;
        public float maxDistance = 500f;
    }
}

namespace UnityEngine.Networking
{
    public class UnityWebRequest : IDisposable
    {
        public enum Result
        {
            InProgress,
            Success,
            ConnectionError,
            DataProcessingError
        }

        private readonly string uri;
        internal AudioClip clip;

        public UnityWebRequest(string uri)
        {
            this.uri = uri;
        }

        public bool isDone { get; private set; }
        public Result result { get; private set; }
        public string error { get; private set; }

        // Reads the whole file at once, so the request is done when this returns.
        public void SendWebRequest()
        {
            string path = uri.Substring("file:///".Length);
            try
            {
                using (WaveFileReader reader = new WaveFileReader(path))
                {
                    clip = new AudioClip(reader.WaveFormat.Channels, reader.WaveFormat.SampleRate, (int)reader.SampleCount);
                }
                result = Result.Success;
            }
            catch (Exception e) when (e is FileNotFoundException || e is DirectoryNotFoundException)
            {
                result = Result.ConnectionError;
                error = e.Message;
            }
            catch (Exception e)
            {
                result = Result.DataProcessingError;
                error = e.Message;
            }
            isDone = true;
        }

        // Releases the download handler's content; a clip already taken from it stays valid.
        public void Dispose()
        {
            clip = null;
        }
    }

    public static class UnityWebRequestMultimedia
    {
        public static UnityWebRequest GetAudioClip(string uri, AudioType audioType)
        {
            return new UnityWebRequest(uri);
        }
    }

    public static class DownloadHandlerAudioClip
    {
        public static AudioClip GetContent(UnityWebRequest www)
        {
            return www.clip;
        }
    }
}
