using System;
using UnityEngine;
using UnityEngine.Audio;

/// <summary>
/// Every Sounds entry gets its own AudioSource on this object, so several sounds can play at once
/// and each is stopped by name.
/// </summary>
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public Sounds[] sounds;

    private void Awake()
    {
        // Only the first SoundManager is kept and survives scene loads. A later copy destroys its
        // own object, which Unity does only at the end of the frame, so it stops here.
        MakeSingleten();
        if (instance != this) return;
        foreach(Sounds s in sounds)
        {
            s.source = gameObject.AddComponent<AudioSource>();
            s.source.clip = s.clip;
            s.source.volume = s.volum;
            s.source.pitch = s.pitch;
            s.source.loop = s.loop;
        }
        // "Music" must be an entry in sounds, or this call throws.
        PlaySound( "Music" );
    }

    void MakeSingleten()
    {
        if (instance != null)
        {
            Destroy( gameObject );
        }
        else
        {
            instance = this;
            DontDestroyOnLoad( gameObject );
        }
    }

    public void PlaySound(string name)
    {
        // The name must match an entry exactly. Array.Find returns null for an unknown name, and
        // the next line then throws.
        Sounds s = Array.Find(sounds, sounds => sounds.name == name);
        s.source.Play();
    }
    
    public void stopSound( string name )
    {
        Sounds s = Array.Find(sounds, sounds => sounds.name == name);
        s.source.Stop();
    }

    public void MuteSound( string name )
    {
        Sounds s = Array.Find( sounds, sounds => sounds.name == name );
        s.source.mute = true;
    }
    public void UnMuteSound( string name )
    {
        Sounds s = Array.Find( sounds, sounds => sounds.name == name );
        s.source.mute = false;
    }
}
