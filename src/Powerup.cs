/*
 * A pickup that blinks while it lies on the field and, when a collider tagged Player enters its
 * trigger, applies the effect chosen by the integer type, plays a sound, adds 500 score and
 * destroys itself.
 */
using UnityEngine;

public class Powerup : MonoBehaviour
{

    [Header("0-каска, 1-часы, 2-лопата, 3-звезда, 4-граната, 5-танк, 6-пистолет")]
    public int type;

    private PlayerController player;
    private LevelManager lm;

    public float glimpseStep;
    private float counter;
    public static int usepowerup;
    // Use this for initialization
    void Start()
    {

        lm = FindObjectOfType<LevelManager>();
        counter = glimpseStep;
    }

    // Update is called once per frame
    void Update()
    {
        // Blinks by flipping the sprite renderer each time glimpseStep seconds have elapsed.
        counter -= Time.deltaTime;

        if (counter < 0)
        {
            GetComponent<SpriteRenderer>().enabled = !GetComponent<SpriteRenderer>().enabled;
            counter = glimpseStep;
        }
    }

    private void OnTriggerEnter2D(Collider2D other)
    {
        // Looked up on each trigger entry, before the tag check, so the reference is current
        // whenever an effect needs it.
        player = FindObjectOfType<PlayerController>();
        if (other.tag == "Player")
        {
            // Effects by type: 0 restarts invincibility, 1 paralyses and stops every
            // EnemyController, 2 calls LevelManager.Defence, 3 adds one star, 4 kills every enemy,
            // 5 adds a life, 6 adds three stars, though AddStar still caps at 3.
            if (type == 0)
            {
                player.ToggleInvincibility();
                SoundHandler.PlaySound(SoundHandler.star);
            }

            if (type == 1)
            {

                EnemyController[] enemies = FindObjectsOfType<EnemyController>();
                for (int i = 0; i < enemies.Length; i++)
                {
                    enemies[i].Paralyse();
                    enemies[i].Stop();
                }
                SoundHandler.PlaySound(SoundHandler.star);
            }

            if (type == 2)
            {
                lm.Defence();
                SoundHandler.PlaySound(SoundHandler.star);
            }

            if (type == 3)
            {
                player.AddStar();
                SoundHandler.PlaySound(SoundHandler.star);
            }

            if (type == 4)
            {
                EnemyController[] enemies = FindObjectsOfType<EnemyController>();
                for (int i = 0; i < enemies.Length; i++)
                {
                    enemies[i].Kill();
                }
            }

            if (type == 5)
            {
                LevelManager.lifes++;
                SoundHandler.PlaySound(SoundHandler.life);
            }
            if (type == 6)
            {
                player.AddStar();
                player.AddStar();
                player.AddStar();
                SoundHandler.PlaySound(SoundHandler.star);
            }
            // Runs for every value of type, so a value outside 0 to 6 only gives score and removes
            // the pickup.
            LevelManager.addScore(500);
            Destroy(gameObject);
        }
    }
}
