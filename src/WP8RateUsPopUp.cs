/*
 * Rate-us popup, created on a new GameObject; OnCancelDel reports DECLINED through OnComplete,
 * then destroys that object.
 */
using UnityEngine;

public class WP8RateUsPopUp : WP8PopupBase {
	
	public static WP8RateUsPopUp Create(string title, string message)  {
		WP8RateUsPopUp dialog =  new GameObject("WP8RateUsPopUp").AddComponent<WP8RateUsPopUp>();
		dialog.title = title;
		dialog.message = message;
		dialog.init();
		
		return dialog;
	}
	
	public  void init() {
	}
	
	
	public void OnOkDel() {
	}
	
	public void OnCancelDel() {
		OnComplete (WP8DialogResult.DECLINED);
		Destroy (gameObject);
	}
	
}
