using BepInEx;
using HarmonyLib;
using UnityEngine;
using UnityEngine.Networking;
using System.IO;
using System.Reflection;

namespace neckcracksound
{
    [HarmonyPatch(typeof(FlowermanAI))] // Patch the FlowermanAI class
    internal class neckcracksoundPatch
    {
        [HarmonyPatch("Start")] // Patch the Start method of FlowermanAI
        [HarmonyPostfix] // Run after the original Start method
        private static void AudioPatch(FlowermanAI __instance)
        {
            if (__instance != null)
            {
                // Load the WAV file
                string audioFileName = "neckcracksound.wav";
                // The WAV is looked up in the folder holding the mod's own DLL, so both must be
                // installed side by side.
                string modAssemblyPath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                string filePath = Path.Combine(modAssemblyPath, audioFileName);

                using UnityWebRequest request = UnityWebRequestMultimedia.GetAudioClip("file:///" + filePath, AudioType.WAV);
                // The request starts asynchronously; the loop below holds Start until it finishes,
                // so the clip is assigned before Start returns.
                request.SendWebRequest();

                // Wait for the request to complete
                while (!request.isDone) { }

                // On any load failure the creature keeps its original sound and audio source
                // settings.
                if (request.result == UnityWebRequest.Result.Success)
                {
                    // Get the audio clip and assign it to the crackNeckSFX property
                    __instance.crackNeckSFX = DownloadHandlerAudioClip.GetContent(request);

                    // Ensure the audio source is configured correctly
                    __instance.crackNeckAudio.rolloffMode = AudioRolloffMode.Linear;
                    // Linear rolloff gives full volume within 1 unit and silence at 30; at 15.5
                    // units the volume is half.
                    __instance.crackNeckAudio.maxDistance = 30f;
                    __instance.crackNeckAudio.minDistance = 1f;
                }
            }
        }
    }
}
