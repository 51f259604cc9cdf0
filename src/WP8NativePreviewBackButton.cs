/*
 * Keeps itself alive across scene loads and remembers the scene that was active in Awake. While
 * any other scene is active, it draws a green Back button that reloads the remembered scene.
 */
using UnityEngine;
using SA.WP8.API;
using UnityEngine.SceneManagement;

public class WP8NativePreviewBackButton : WPNFeaturePreview {

	private string initalSceneName  = "scene";

	public static WP8NativePreviewBackButton Create() {
		return new GameObject("BackButton").AddComponent<WP8NativePreviewBackButton>();
	}

	void Awake() {
		DontDestroyOnLoad(gameObject);
		initalSceneName = SceneManager.GetActiveScene().name;
	}

	
	void OnGUI() {

		float btnW = 120f;


		// With btnW at 120, the button is 120 by 48, its left edge 144 px from the right of the
		// screen and its top 24 px down.
		float x = Screen.width - btnW * 1.2f;
		float y = btnW * 0.2f;

		
		
		if(!SceneManager.GetActiveScene().name.Equals(initalSceneName)) {
			Color c = GUI.color;
			
			GUI.color = Color.green;
			if(GUI.Button(new Rect(x, y, btnW, btnW * 0.4f), "Back" )) {
				SceneManager.LoadScene(initalSceneName);
			}
			GUI.color = c;
		}
		


	}
}
