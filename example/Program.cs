using System;
using neckcracksound;
using UnityEngine;

namespace example
{
    /// <summary>
    /// Does the host's part: loads the plugin as BepInEx would, then starts two Brackens as the game
    /// would and prints the sound each ends with.
    /// </summary>
    internal static class Program
    {
        private static void Main()
        {
            new BrackenBase().Awake();

            FlowermanAI[] brackens = { new FlowermanAI(), new FlowermanAI() };
            foreach (FlowermanAI bracken in brackens)
            {
                bracken.Start();
            }

            for (int i = 0; i < brackens.Length; i++)
            {
                AudioClip clip = brackens[i].crackNeckSFX;
                AudioSource audio = brackens[i].crackNeckAudio;
                Console.WriteLine("Bracken " + (i + 1) + ": "
                    + (clip == null ? "no clip" : "clip " + clip.channels + " channels, " + clip.frequency + " Hz, " + clip.samples + " samples")
                    + "; rolloff " + audio.rolloffMode + ", min " + audio.minDistance + ", max " + audio.maxDistance);
            }
        }
    }
}
