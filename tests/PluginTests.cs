/*
 * Checks the plugin as a whole: the static constructor runs Awake once, so each test finds Start
 * already patched. The tests then write a file at the plugin's WAV path, start Brackens and check
 * the clip and audio settings left behind. The stub web request decodes that file with NAudio, so
 * a real WAV gives a clip and a text file gives a decode error.
 */
using System;
using System.IO;
using System.Linq;
using HarmonyLib;
using NAudio.Wave;
using neckcracksound;
using UnityEngine;
using Xunit;

namespace tests
{
    /// <summary>
    /// The plugin as the loader and the game join it: Awake once, then Brackens started. These tests
    /// share the WAV beside the DLL, so they stay in one class and never run at once.
    /// </summary>
    public class PluginTests
    {
        private static readonly string wavPath = Path.Combine(
            Path.GetDirectoryName(typeof(BrackenBase).Assembly.Location), "neckcracksound.wav");

        static PluginTests()
        {
            new BrackenBase().Awake();
        }

        [Fact]
        public void AwakePatchesStartWithBothPatchClasses()
        {
            Patches patches = Harmony.GetPatchInfo(AccessTools.Method(typeof(FlowermanAI), "Start"));
            // Filtering by owner skips other Harmony patches on Start, and sorting makes the check
            // independent of patch order.
            Assert.Equal(new[] { "neckcracksound", "neckcracksoundPatch" },
                patches.Postfixes.Where(p => p.owner == "neckcracksound").Select(p => p.PatchMethod.DeclaringType.Name).OrderBy(n => n));
        }

        [Fact]
        public void StartAssignsTheWavBesideTheDll()
        {
            using (WaveFileWriter writer = new WaveFileWriter(wavPath, new WaveFormat(22050, 16, 2)))
            {
                // Each frame is 4 bytes (2 channels of 16 bits), so 1200 zero bytes give 300
                // frames, which SampleCount reports as the clip's samples.
                writer.Write(new byte[4 * 300], 0, 4 * 300);
            }

            foreach (FlowermanAI bracken in new[] { new FlowermanAI(), new FlowermanAI() })
            {
                bracken.Start();
                Assert.Equal(2, bracken.crackNeckSFX.channels);
                Assert.Equal(22050, bracken.crackNeckSFX.frequency);
                Assert.Equal(300, bracken.crackNeckSFX.samples);
                Assert.Equal(AudioRolloffMode.Linear, bracken.crackNeckAudio.rolloffMode);
                Assert.Equal(1f, bracken.crackNeckAudio.minDistance);
                Assert.Equal(30f, bracken.crackNeckAudio.maxDistance);
            }
        }

        [Fact]
        public void StartKeepsTheSoundWhenTheFileIsNoWav()
        {
            File.WriteAllText(wavPath, "no wav");
            TextWriter console = Console.Out;
            StringWriter log = new StringWriter();
            // The stub logger writes to the console, so its output is captured here and restored
            // before the asserts.
            Console.SetOut(log);
            FlowermanAI bracken = new FlowermanAI();

            bracken.Start();

            Console.SetOut(console);
            Assert.Contains("Failed to access audio clip. Error: ", log.ToString());
            // A failed load leaves the clip unset and the audio source at its engine defaults.
            Assert.Null(bracken.crackNeckSFX);
            Assert.Equal(AudioRolloffMode.Logarithmic, bracken.crackNeckAudio.rolloffMode);
            Assert.Equal(500f, bracken.crackNeckAudio.maxDistance);
        }
    }
}
