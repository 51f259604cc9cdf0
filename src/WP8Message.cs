/*
 * One-button popup: Create places it on a new GameObject, and onPopUpCallBack reports YES through
 * OnComplete, then destroys that object.
 */
using UnityEngine;

public class WP8Message : WP8PopupBase {
	
	public static WP8Message Create(string title, string message)  {
		WP8Message dialog =  new GameObject("WP8Message").AddComponent<WP8Message>();
		dialog.title = title;
		dialog.message = message;
		dialog.init();
		
		return dialog;
	}
	
	public  void init() {
	}
	
	
	public void onPopUpCallBack () {
		OnComplete (WP8DialogResult.YES);
		Destroy(gameObject);
	}
	
}
