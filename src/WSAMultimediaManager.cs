/*
 * SaveScreenshot creates a ScreenshotMaker, subscribes ScreenshotReady to it and requests a
 * capture. The handler logs that the screenshot arrived and unsubscribes itself from the stored
 * maker.
 */
using UnityEngine;
using SA.Models;

public class WSAMultimediaManager
{
    private static ScreenshotMaker maker;

    public static void PickImageFromGallery()
    {
       
    }
    


    public static void SaveScreenshot()
    {
        maker = ScreenshotMaker.Create();
        maker.OnScreenshotReady += ScreenshotReady;
        maker.GetScreenshot();
    }

    private static void ScreenshotReady(Texture2D screenshot)
    {


        Debug.Log ("[ScreenshotReady]");

        maker.OnScreenshotReady -= ScreenshotReady;
    }
}
