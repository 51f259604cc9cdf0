// A stand-in for the native WP8/WSA plug-in, not the plug-in: the types that the game's WP8 and WSA
// scripts name. Billing answers unpaid, so no product is ever listed; screenshots are blank.
using System;
using System.Collections.Generic;
using UnityEngine;

public enum WP8DialogResult { YES, NO, DECLINED }

namespace SA.WP8.API
{
    public class WPNFeaturePreview : MonoBehaviour { }

    public class WP8_Result
    {
        public WP8_Result(bool isSucceeded) { IsSucceeded = isSucceeded; }
        public bool IsSucceeded { get; private set; }
    }

    public class WP8ProductTemplate { }

    public class WP8InAppPurchasesManager
    {
        public static readonly WP8InAppPurchasesManager Instance = new WP8InAppPurchasesManager();
        public List<WP8ProductTemplate> Products { get { return new List<WP8ProductTemplate>(); } }
    }
}

namespace SA.Models
{
    public class ScreenshotMaker
    {
        public event Action<Texture2D> OnScreenshotReady;

        /// <summary>A new maker on each call.</summary>
        public static ScreenshotMaker Create() { return new ScreenshotMaker(); }

        /// <summary>Takes a blank picture of the screen's size and hands it on.</summary>
        public void GetScreenshot()
        {
            if (OnScreenshotReady != null) OnScreenshotReady(new Texture2D(Screen.width, Screen.height));
        }
    }
}
