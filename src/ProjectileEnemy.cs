/*
 * An enemy shell that is pushed forward once on start and then reacts to the tag of whatever it
 * enters. It stops on borders and metal, breaks bricks, destroys or strips the player, and ends
 * the game on reaching the Finish object.
 */
using UnityEngine;

public class ProjectileEnemy : MonoBehaviour
{
    public float speed;
    private bool touched;
    private PlayerController player;
    public GameObject splash;
    public GameObject splashTwo;

    // Use this for initialization
    void Start()
    {
        player = FindObjectOfType<PlayerController>();

        GetComponent<Rigidbody2D>().AddRelativeForce(Vector2.up * speed, ForceMode2D.Impulse);
    }

    // Update is called once per frame
    void Update()
    {
        // Set by a brick hit. The splash and removal happen here on the next frame instead of
        // inside the trigger.
        if (touched)
        {
            Instantiate(splash, transform.position, transform.rotation);
            Destroy(gameObject);
        }
    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "border")
        {
            Instantiate(splash, transform.position, transform.rotation);
            Destroy(gameObject);
        }

        if (other.gameObject.tag == "brick")
        {
            Destroy(other.gameObject);
            touched = true;
        }

        if (other.gameObject.tag == "metal")
        {
            Instantiate(splash, transform.position, transform.rotation);
            Destroy(gameObject);
        }

        if (other.gameObject.tag == "Player")
        {
            // The tank hit now, which may be a respawn made after this shell was fired.
            player = other.GetComponent<PlayerController>();

            // With fewer than 3 stars the player tank is destroyed, and with 3 or more the hit
            // only resets stars to 0. An invincible player takes neither effect, but the shell is
            // still spent below.
            if (player.stars < 3 && !player.invincible)
            {
                Instantiate(splashTwo, other.transform.position, other.transform.rotation);
                Destroy(other.gameObject);
                SoundHandler.PlaySound(SoundHandler.playerBang);
            }

            if (player.stars >= 3 && !player.invincible)
            {
                player.stars = 0;
                SoundHandler.PlaySound(SoundHandler.typeFourHit);
            }

            Instantiate(splash, transform.position, transform.rotation);
            Destroy(gameObject);
        }

        if (other.gameObject.tag == "Finish")
        {
            

            // The gameOver check keeps a second shell from calling GameOver again. When the game
            // is already over, this shell is not destroyed here.
            if (!FindObjectOfType<LevelManager>().gameOver)
            {
                
                FindObjectOfType<LevelManager>().GameOver();
                Destroy(gameObject);
            }
        }
    }
}
