// Stand-in for the game's Bracken enemy: the fields this plugin sets and a Start for it to patch.
using System.Runtime.CompilerServices;
using UnityEngine;

public class FlowermanAI
{
    public AudioClip crackNeckSFX;
    // The game's prefab gives the Bracken its audio source.
    public AudioSource crackNeckAudio = new AudioSource();

    // The engine calls Start itself; kept out of line so the patch is not inlined past.
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
    }
}
