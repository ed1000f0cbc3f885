/*
 * Plays music and sound effects through two assigned AudioSources, loading clips by name from the
 * Resources "Sound/" folder. The name overloads load a clip and pass it to the clip overloads.
 * Those play it and then set the source volume to 0 if Setting.current has that channel turned
 * off. The mute setters switch volume between 0 and 1.
 */
using UnityEngine;

public class AudioPlayer : MonoBehaviour
{
    public static AudioPlayer current;

    public AudioSource soundPlayer;
    public AudioSource musicPlayer;

    protected void Awake()
    {
        current = this;
    }

    private void Start() { }

    private void Update() { }

    /// <summary>
    /// Maps a name such as "click" to the path "Sound/click"; gives null when no AudioClip loads
    /// from there.
    /// </summary>
    public static AudioClip loadAudio(string musicName)
    {
        string key = string.Format("Sound/{0}", musicName);
        AudioClip clip = Resources.Load(key) as AudioClip;

        return clip;
    }

    public void playMusic(string musicName, float volumn = 1.0f)
    {
        if (string.IsNullOrEmpty(musicName))
        {
            return;
        }

        string key = string.Format("Sound/{0}", musicName);
        AudioClip clip = Resources.Load(key) as AudioClip;
        // A clip that failed to load arrives as null and is ignored by the clip overload.
        playMusic(clip, volumn);
    }

    public void playSound(string soundName, float volumn = 1.0f)
    {
        if (string.IsNullOrEmpty(soundName))
        {
            return;
        }

        string key = string.Format("Sound/{0}", soundName);
        AudioClip clip = Resources.Load(key) as AudioClip;
        playSound(clip, volumn);
    }

    public void playMusic(AudioClip clip, float volumn = 1.0f)
    {
        if (null != musicPlayer && null != clip)
        {
            musicPlayer.clip = clip;
            // Replaces any clip already on the music source; the volume is changed only when music
            // is off.
            musicPlayer.Play();

            if (!Setting.current.musicOn)
            {
                musicPlayer.volume = 0;
            }
        }
    }

    public void playSound(AudioClip clip, float volumn = 1.0f)
    {
        if (null != soundPlayer && null != clip)
        {
            // PlayOneShot layers the clip over sounds already playing on this source, scaled by
            // volumn; a 0 volume set when sound is off also silences later shots.
            soundPlayer.PlayOneShot(clip, volumn);

            if (!Setting.current.soundOn)
            {
                soundPlayer.volume = 0;
            }
        }
    }

    public void stopMusic()
    {
        if (null == musicPlayer)
        {
            return;
        }

        musicPlayer.Stop();
    }

    public void stopSound()
    {
        if (null == soundPlayer)
        {
            return;
        }

        soundPlayer.Stop();
    }

    public void stopAll()
    {
        stopMusic();
        stopSound();
    }

    /// <summary>
    /// Requires musicPlayer to be assigned; there is no null check here.
    /// </summary>
    public void setMuteMusic(bool val)
    {
        if (val)
        {
            musicPlayer.volume = 0;
        }
        else
        {
            musicPlayer.volume = 1;
        }
    }

    public void setMuteSound(bool val)
    {
        if (val)
        {
            soundPlayer.volume = 0;
            // Keeps NGUI's sound volume in step with the sound source.
            NGUITools.soundVolume = 0;
        }
        else
        {
            soundPlayer.volume = 1;
            NGUITools.soundVolume = 1;
        }
    }
}
