/*
 * On start, shares its music source through the static Misic field and plays it at GameManager's
 * music level times 0.6.
 */
using UnityEngine;

public class UI_MusicPlay : MonoBehaviour
{
    public AudioSource MisicSound; 
    public static AudioSource Misic; 

    // Use this for initialization
    void Start ()
    {
        Misic = MisicSound;
        Play();
       
	}

    public void Play()
    {
        Misic.volume = GameManager.Music * 0.6f;
        Misic.Play();
    }
}
