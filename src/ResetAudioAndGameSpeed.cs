/*
 * On start, restores normal time scale and full listener volume, and stores 0 as LevelToLoad.
 */
using UnityEngine;

public class ResetAudioAndGameSpeed : MonoBehaviour {

	// Use this for initialization
	void Start () {
        Time.timeScale = 1;
        AudioListener.volume = 1;
        PlayerPrefs.SetInt("LevelToLoad", 0);

    }

}
