using UnityEngine;

public class PlayOnDestroy : MonoBehaviour {

    // Use this for initialization
    void Start()
    {
       
        GetComponent<AudioSource>().Play();
        // A missing "SoundEffects" key reads as 0, which gives silence.
        GetComponent<AudioSource>().volume = PlayerPrefs.GetFloat("SoundEffects");
        // Kept across scene loads so the sound can finish playing.
        DontDestroyOnLoad(this.gameObject);
    }

    // Update is called once per frame
    void Update()
    {
        // Removes the object once the clip ends.
        if (!GetComponent<AudioSource>().isPlaying)
        {
            Destroy(this.gameObject);
        }
    }
}
