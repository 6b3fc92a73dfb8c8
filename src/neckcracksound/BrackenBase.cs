using BepInEx;
using BepInEx.Logging;
using HarmonyLib;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.Networking;

namespace neckcracksound
{
    /// <summary>
    /// Harmony patches are applied once from this plugin's Awake; the patch class below is found by
    /// PatchAll scanning this assembly.
    /// </summary>
    [BepInPlugin(modGUID, modName, modVersion)]
    public class BrackenBase : BaseUnityPlugin
    {
        private const string modGUID = "neckcracksound";
        private const string modName = "neckcracksound";
        private const string modVersion = "1.0.0";
        private readonly Harmony harmony = new Harmony(modGUID);
        internal static BrackenBase Instance;
        internal ManualLogSource mls;

        public void Awake()
        {
            mls = BepInEx.Logging.Logger.CreateLogSource(modGUID);
            mls.LogInfo(modName + " loading...");

            if (Instance == null)
            {
                Instance = this;
            }
            // PatchAll applies every HarmonyPatch class in this assembly, including the
            // FlowermanAI Start postfix.
            harmony.PatchAll();
            mls.LogInfo("Loaded and patches applied.");
        }
    }
    [HarmonyPatch(typeof(FlowermanAI))]
    internal class neckcracksound
    {
        [HarmonyPatch("Start")]
        [HarmonyPostfix]
        private static void AudioPatch(FlowermanAI __instance)
        {
            if (__instance != null)
            {
                ManualLogSource mls = BrackenBase.Instance.mls;
                mls.LogInfo("Patching audio...");

                // Get the directory where the assembly is located
                string pluginDirectory = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
                if (!string.IsNullOrEmpty(pluginDirectory))
                {
                    // Construct the path to your audio file
                    string audioFileName = "neckcracksound.wav";
                    // The WAV must sit in the same folder as the plugin DLL.
                    string path = Path.Combine(pluginDirectory, audioFileName);
                    mls.LogInfo("IS THE AUDIO FILE LOCATED HERE?: " + path);

                    // Load the audio file
                    using UnityWebRequest request = UnityWebRequestMultimedia.GetAudioClip(
                        "file:///" + path, AudioType.WAV);
                    request.SendWebRequest();
                    // Wait for the request to complete
                    mls.LogMessage("Accessing...");
                    // Busy-waits on the main thread until the load finishes, so the game stalls
                    // for the read; a file that never completes would hang here.
                    while (!request.isDone) { }
                    mls.LogMessage("Accessed.");

                    // Check if the request was successful
                    if (request.result == UnityWebRequest.Result.Success)
                    {
                        // Assign the loaded audio clip to the crackNeckSFX
                        __instance.crackNeckSFX = DownloadHandlerAudioClip.GetContent(request);
                        mls.LogMessage("Audio clip assigned to drop SFX.");

                        // Set the audio source properties
                        __instance.crackNeckAudio.rolloffMode = AudioRolloffMode.Linear; // Linear rolloff
                        __instance.crackNeckAudio.maxDistance = 30f; // Max distance to hear
                        __instance.crackNeckAudio.minDistance = 1f; // Min distance to hear
                    }
                    else
                    {
                        // Log an error if the audio clip could not be loaded
                        mls.LogError("Failed to access audio clip. Error: " + request.error);
                    }
                }
                else
                {
                    mls.LogError("Failed to get the plugin directory.");
                }
            }
        }
    }
}
