/*
 * A lazily created singleton. It owns one "Audio" object that survives scene loads and holds two
 * AudioSources: one for one-shot effects and one looping source for the sound track. Clips are
 * loaded from Resources by their enum member's name.
 */
using UnityEngine;

public class Audio
{
    public enum SFX
    {
        Button,
        Win,
        Bomb,
        Item,
        Defeat,
        Powerup,
        LevelSelect,
        BallRebound
    }

    public enum SoundTracks
    {
        Menu,
        Gameplay
    }

    private static Audio m_instance;

    private AudioSource sfxSource;
    private AudioSource trackSource;

    private Audio()
    {
        GameObject go = new GameObject("Audio");
        // Keeping the object across scene loads lets the track go on playing between scenes, and
        // Host.Show still finds it.
        Object.DontDestroyOnLoad(go);
        sfxSource = go.AddComponent<AudioSource>();
        trackSource = go.AddComponent<AudioSource>();
        trackSource.loop = true;
    }

    public static Audio GetInstance()
    {
        if (m_instance == null)
        {
            m_instance = new Audio();
        }
        return m_instance;
    }

    public void PlaySFX(SFX sfx)
    {
        // The clip is named after the member, so SFX.BallRebound loads "BallRebound".
        sfxSource.PlayOneShot(Resources.Load<AudioClip>(sfx.ToString()));
    }

    // the track already playing goes on
    public void PlaySoundTrack(SoundTracks track)
    {
        if (trackSource.isPlaying && trackSource.clip.name == track.ToString())
        {
            return;
        }
        trackSource.clip = Resources.Load<AudioClip>(track.ToString());
        trackSource.Play();
    }

    public bool IsMute()
    {
        // Only the track's state is read. Mute and UnMute always set both sources together.
        return trackSource.mute;
    }

    public void Mute()
    {
        sfxSource.mute = true;
        trackSource.mute = true;
    }

    public void UnMute()
    {
        sfxSource.mute = false;
        trackSource.mute = false;
    }
}
