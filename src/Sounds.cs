using UnityEngine;

/// <summary>
/// One entry of SoundManager.sounds, filled in the inspector. SoundManager.Awake gives it its own
/// AudioSource and copies the clip, volume, pitch and loop into it.
/// </summary>
[System.Serializable]
public class Sounds
{
    public string name;
    public AudioClip clip;
    public float volum;
    public float pitch;
    public bool loop;
    public AudioSource source;
}
