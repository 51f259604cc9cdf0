/*
 * Fits the orthographic camera size to the screen's aspect ratio, once on start and again on every
 * frame.
 */
using UnityEngine;

public class CameraAutoScale : MonoBehaviour {

    Camera Camera;
    public float sizeaspectratio;
    public float width;
    public float height;
	// Use this for initialization
    void Start ()
    {
        Camera = GetComponent<Camera>();

        width = Screen.width;
        height = Screen.height;

        sizeaspectratio = width / height;

        // Size is 13 divided by (aspect / 1.77), so a wider screen gets a smaller size: a 16:9
        // screen (about 1.78) gives about 12.9, and a 4:3 screen (1.33) gives about 17.3.
        Camera.orthographicSize = 13f / (sizeaspectratio / 1.77f);
    }
	
	// Update is called once per frame
	void Update ()
    {

        width = Screen.width;
        height = Screen.height;

        sizeaspectratio = width / height;

        Camera.orthographicSize = 13f / (sizeaspectratio/1.77f);
    }
}
