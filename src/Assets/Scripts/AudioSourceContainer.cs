/*
 * Groups several AudioSources under one component and plays either the first one or a randomly
 * picked one, depending on PlayRandom. A null or empty array turns every public call into a no-op.
 */
using UnityEngine;

public class AudioSourceContainer : MonoBehaviour {

    public AudioSource[] AudioSources;
    public string Name;
    public bool PlayRandom;



    public void Play()
    {
        if (AudioSources == null)
            return;
        if (AudioSources.Length == 0)
            return;
        if (PlayRandom)
            PlayRandomAudioSource(false);
        else
            AudioSources[0].Play();
    }

    /// <summary>
    /// When PlayRandom is false this plays the first source without touching its loop flag, so
    /// whether it repeats depends on how that AudioSource is configured.
    /// </summary>
    public void PlayLoop()
    {
        if (AudioSources == null)
            return;
        if (AudioSources.Length == 0)
            return;
        if (PlayRandom)
            PlayRandomAudioSource(true);
        else
            AudioSources[0].Play();
    }

    public void Stop()
    {
        if (AudioSources == null)
            return;
        if (AudioSources.Length == 0)
            return;
        foreach (AudioSource source in AudioSources)
        {
            if (source.isPlaying)
                source.Stop();
        }
    }

    void PlayRandomAudioSource(bool loop)
    {
        if (AudioSources == null)
            return;
        if (AudioSources.Length == 0)
            return;
        // The int overload of Random.Range excludes the upper bound, so index is 0..Length-1; a
        // disabled pick is skipped rather than retried, so the call can play nothing.
        int index = Random.Range(0, AudioSources.Length);
        if (AudioSources[index].enabled)
        {
            AudioSources[index].loop = loop;  
            AudioSources[index].Play();
        }
    }

}
