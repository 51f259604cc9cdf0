/*
 * The player's shell. Its speed and power are set from the player's star count at launch. On
 * contact it removes bricks, metal or enemy shells, or hits enemies, depending on the tag it meets
 * and whether it is heavy.
 */
using UnityEngine;

public class ProjectilePlayer : MonoBehaviour
{
    public float speed;
    private bool touched;
    public GameObject splash;
    public PlayerController player;
    public bool heavy;

    // Use this for initialization
    void Start()
    {
        player = FindObjectOfType<PlayerController>();

        // One star or more doubles the launch speed, and exactly 3 stars makes the shell heavy.
        // For example, speed 5 with 2 stars launches at 10 but stays light.
        if (player.stars >= 1)
        {
            speed *= 2;
        }

        if (player.stars == 3)
        {
            heavy = true;
        }

        GetComponent<Rigidbody2D>().AddRelativeForce(Vector2.up * speed, ForceMode2D.Impulse);
    }

    // Update is called once per frame
    void Update()
    {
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
            SoundHandler.PlaySound(SoundHandler.borderHit);
            Destroy(gameObject);
        }

        // The two shells cancel out: both are destroyed, with no splash or sound.
        if (other.gameObject.tag == "EnemyBullet")
        {
            Destroy(gameObject);
            Destroy(other.gameObject);
        }

        if (other.gameObject.tag == "brick" && !heavy)
        {            
            Destroy(other.gameObject);
            SoundHandler.PlaySound(SoundHandler.wallHit);
            touched = true;
        }

        // A heavy shell destroys the brick's parent object, which removes everything under that
        // parent and not just the brick that was touched.
        if (other.gameObject.tag == "brick" && heavy)
        {
            Destroy(other.transform.parent.gameObject);
            SoundHandler.PlaySound(SoundHandler.wallHit);
            touched = true;
        }
               

        if (other.gameObject.tag == "metal" && !heavy)
        {
            Instantiate(splash, transform.position, transform.rotation);
            SoundHandler.PlaySound(SoundHandler.borderHit);
            Destroy(gameObject);
        }

        // Light shells stop at metal, while heavy ones destroy it and end through the delayed
        // splash in Update.
        if (other.gameObject.tag == "metal" && heavy)
        {
            Destroy(other.gameObject);
            SoundHandler.PlaySound(SoundHandler.wallHit);
            touched = true;
        }

        if (other.gameObject.tag == "Enemy")
        {
            other.GetComponent<EnemyController>().Hit();
            touched = true;
        }

        if (other.gameObject.tag == "Finish")
        {
            FindObjectOfType<LevelManager>().GameOver();
            Destroy(gameObject);
        }
    }
}
