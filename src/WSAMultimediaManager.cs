using UnityEngine;
using SA.Models;

/// <summary>
/// The handler unsubscribes itself after one call, so each SaveScreenshot call subscribes again.
/// </summary>
public class WSAMultimediaManager
{
    public static void PickImageFromGallery()
    {
       
    }
    


    public static void SaveScreenshot()
    {
        ScreenshotMaker.Create().OnScreenshotReady += ScreenshotReady;
        ScreenshotMaker.Create().GetScreenshot();
    }

    private static void ScreenshotReady(Texture2D screenshot)
    {


        Debug.Log ("[ScreenshotReady]");

        ScreenshotMaker.Create().OnScreenshotReady -= ScreenshotReady;
    }
}
