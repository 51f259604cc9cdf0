/*
 * Runs the audio options sliders, which start from GameManager's levels. Each frame, a slider
 * whose value differs from PlayerPrefs writes its value to GameManager and PlayerPrefs and plays a
 * preview sound. Source volumes follow the sliders, with music scaled by 0.6.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class UI_AudioOptions : MonoBehaviour {

    public Slider SoundEffectsSlider;
    public Slider MusicSlider;
    public AudioSource musicSource; 
    public AudioSource EffectsSource; 

    AudioSource musicAudio; 
    AudioSource EffectsSound; 

    /// <summary>
    /// Frame countdown: music is stopped once it reaches zero, about 60 frames after opening unless
    /// a preview resets it.
    /// </summary>
    int timer = 60;
    // Use this for initialization
    void Start () {

        musicAudio = musicSource;
        EffectsSound = EffectsSource;

        SoundEffectsSlider.value = GameManager.SoundEffects;
        MusicSlider.value = GameManager.Music;

    }

    // Update is called once per frame
    void Update () {

        if (PlayerPrefs.GetFloat("SoundEffects") != SoundEffectsSlider.value )
        {
            
            GameManager.SoundEffects = SoundEffectsSlider.value;
            PlayerPrefs.SetFloat("SoundEffects", SoundEffectsSlider.value);
            PlayEffects();
        }

        if (PlayerPrefs.GetFloat("Music") != MusicSlider.value)
        {

            GameManager.Music = MusicSlider.value;
            PlayerPrefs.SetFloat("Music", MusicSlider.value);
            PlayMusic();
        }

        if (timer > 0)
        {
            timer--;
        }

        // While the countdown stays at zero, the music source is stopped on every frame.
        if(timer == 0)
        {
            musicAudio.Stop();
        }

        musicAudio.volume = MusicSlider.value * 0.6f;
        EffectsSound.volume = SoundEffectsSlider.value;
    }

    public void PlayMusic()
    {
        
        // A preview starts only when music is not already playing, so dragging the slider neither
        // restarts it nor extends the countdown.
        if (!musicAudio.isPlaying)
        {
            musicAudio.Stop();
            musicAudio.volume = MusicSlider.value * 0.6f;
            musicAudio.Play();
            
            // Lets the music preview run for 830 frames.
            timer = 830;

        }
    }
    public void PlayEffects()
    {
        if (!EffectsSound.isPlaying)
        {
            EffectsSound.Stop();
            EffectsSound.volume = SoundEffectsSlider.value;
            EffectsSound.Play();
        }
    }

    public void Stop()
    {
        EffectsSound.Stop();
        musicAudio.Stop();
    }
}
