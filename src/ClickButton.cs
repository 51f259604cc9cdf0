/*
 * Each call to PlaySound creates a new instance of the Click prefab.
 */
using UnityEngine;

public class ClickButton : MonoBehaviour {
    public GameObject Click;

    public void PlaySound()
    {

        Instantiate(Click);
    }

}
