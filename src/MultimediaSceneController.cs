/*
 * On start, shows SampleTexture in SampleImage, and passes screenshot saving on to
 * WSAMultimediaManager.
 */
using UnityEngine;
using UnityEngine.UI;

public class MultimediaSceneController : MonoBehaviour 
{

    public Image SampleImage;

    public Texture2D SampleTexture;

    
    void Start()
    {
        // The sprite spans the whole texture, with its pivot at the centre (0.5, 0.5).
        SampleImage.sprite = Sprite.Create(SampleTexture, new Rect(0, 0, SampleTexture.width, SampleTexture.height), new Vector2(0.5f, 0.5f));
        
    }

    public void PickImage()
    {
       
    }

	public void SaveScreenshot()
	{
		WSAMultimediaManager.SaveScreenshot();
	}
}
