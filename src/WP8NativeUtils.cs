/*
 * Declares static ShowPreloader and HidePreloader methods with no arguments.
 */
using UnityEngine;
using SA.WP8.API;

public class WP8NativeUtils  {

	public static void ShowPreloader() {
	}

	
	public static void HidePreloader() {
		
	}
}
