/*
 * Holds a popup's title and message, and an OnComplete callback that defaults to an empty lambda,
 * so calling it needs no null check.
 */
using System;
using UnityEngine;

public class WP8PopupBase : MonoBehaviour {
	
	public string title;
	public string message;
	
	public Action<WP8DialogResult> OnComplete = (WP8DialogResult a) => {};
	
}
