/*
 * Exposes two SoundManager references, Sound and Music, as public fields.
 */
using UnityEngine;

public class AudioManager : MonoBehaviour
{

    public SoundManager Sound;
    public SoundManager Music;
}
