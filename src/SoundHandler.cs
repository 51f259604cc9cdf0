/*
 * Copies the scene's inspector-assigned audio sources into static fields, so any script can call
 * PlaySound or PlayMusic without a reference, and applies volume settings from GameManager. The
 * statics are set only in Start, so they must not be used before this component has started.
 */
using UnityEngine;

public class SoundHandler : MonoBehaviour {

    public AudioSource borderHitSound;
    public AudioSource enemyBangSound;
    public AudioSource lifeSound;
    public AudioSource pauseSound;
    public AudioSource playerBangSound;
    public AudioSource powerupSound;
    public AudioSource shotSound;
    public AudioSource starSound;
    public AudioSource typeFourHitSound;
    public AudioSource wallHitSound;
    public AudioSource moveSound;
    public AudioSource stopSound;
    public AudioSource MusicSound;

    public static AudioSource borderHit;
    public static AudioSource enemyBang;
    public static AudioSource life;
    public static AudioSource pause;
    public static AudioSource playerBang;
    public static AudioSource powerup;
    public static AudioSource shot;
    public static AudioSource star;
    public static AudioSource typeFourHit;
    public static AudioSource wallHit;
    public static AudioSource move;
    public static AudioSource stop;
    public static AudioSource Music;

    // Use this for initialization
    void Start ( ) {
        borderHit = borderHitSound;
        enemyBang = enemyBangSound;
        life = lifeSound;
        pause = pauseSound;
        playerBang = playerBangSound;
        powerup = powerupSound;
        shot = shotSound;
        star = starSound;
        typeFourHit = typeFourHitSound;
        wallHit = wallHitSound;
        move = moveSound;
        stop = stopSound;
        Music = MusicSound;
        // Music plays at 60% of the music setting. Move and stop sounds are set to 90% of the
        // effects setting, so an effects setting of 1 gives 0.9.
        PlayMusic(Music);
        move.volume  = GameManager.SoundEffects * 0.9f;
        stop.volume  = GameManager.SoundEffects * 0.9f;
    }
	
	// Update is called once per frame
	void Update () {
	
	}

    public static void PlaySound (AudioSource snd)
    {
        // Stopping first restarts the clip from its beginning, so triggering a sound again cuts
        // off its earlier play. Volume is reread on every call, so a changed setting applies on
        // the next play.
        snd.Stop();
        snd.volume  = GameManager.SoundEffects;
        snd.Play();      
    }

    public static void PlayMusic(AudioSource snd)
    {
        snd.Stop();
        snd.volume = GameManager.Music * 0.6f;
        snd.Play();
    }

}
