/*
 * Drives the player tank in four directions: each frame Update reads keyboard, axis and on-screen
 * input, probes for ice under the tank and an obstacle at the sensor, then runs Turn, Move, Shot
 * and SetAnim in that order, since Move and the speed cap depend on the direction Turn sets. The
 * starting star level comes from the saved upgrade, and a countdown started in Start and by
 * ToggleInvincibility keeps the force field on. While LevelManager reports game over, the tank is
 * held still and none of this runs.
 */
using UnityEngine;

public class PlayerController : MonoBehaviour
{
    private bool up, down, left, right, shot;

    public float moveSpeed;
    private float UpgrademoveSpeed;
    public float invincibilityTime;
    private float invincibilityCounter;

    /// <summary>
    /// Facing code: 8 up (rotation 0), 2 down (180), 4 left (90), 6 right (270).
    /// </summary>
    public int direction;
    public int stars;

    private int lastDirection;
    private bool moving, onMaxSpeed,onIce;
    private bool obsticle;
    public bool invincible;

    private Rigidbody2D myRigBody;

    public LayerMask whatIsIce;
    public LayerMask whatIsObsticle;

    public GameObject sensor;
    public GameObject bullet;
    public GameObject forceField;

    private Animator anim;

    private ProjectilePlayer[] bulletsShot;
    private void Awake()
    {
        // Saved Stars minus one: the default of 1 written by PlayerPrefsCheck gives 0 stars, and a
        // missing key, which GetInt reads as 0, gives -1.
        stars =  PlayerPrefs.GetInt("Stars")-1;
    }
    void Start()
    {
        direction = 8;
        myRigBody = GetComponent<Rigidbody2D>();
        anim = GetComponent<Animator>();
        invincibilityCounter = invincibilityTime;

        UpgrademoveSpeed = PlayerPrefs.GetInt("MoveSpeed");

        // UpgrademoveSpeed is a float, so this is float division and each upgrade level adds 0.2:
        // MoveSpeed 1 gives 1.2, MoveSpeed 5 gives 2.
        moveSpeed = 1+( UpgrademoveSpeed/5);        
    }

    void Update()
    {
        // On game over only the velocity is cleared, so input, sounds and the invincibility
        // countdown all stop advancing.
        if (FindObjectOfType<LevelManager>().gameOver == true)
        {
            myRigBody.velocity = new Vector2(0,0);
        }
        else
        {
            GetInput();

            onIce = Physics2D.OverlapCircle(transform.position, GetComponent<CircleCollider2D>().radius, whatIsIce);
            obsticle = Physics2D.OverlapCircle(sensor.transform.position, 0.1f, whatIsObsticle);

            moving = left || right || up || down;
            // True once speed along the facing direction exceeds moveSpeed; Move then stops adding
            // impulse, which is what caps the speed.
            onMaxSpeed = (direction == 8 && myRigBody.velocity.y > moveSpeed) || (direction == 2 && myRigBody.velocity.y < -moveSpeed) || (direction == 4 && myRigBody.velocity.x < -moveSpeed) || (direction == 6 && myRigBody.velocity.x > moveSpeed);

            // Saved before Turn so Turn can tell whether the facing changed this frame.
            lastDirection = direction;

            Turn();
            Move();
            Shot();
            SetAnim();


            // The counter starts at invincibilityTime, so the tank is protected for that long
            // after spawning; afterwards it keeps falling below zero until ToggleInvincibility
            // resets it.
            if (invincibilityCounter > 0)
            {
                invincible = true;
                forceField.SetActive(true);
            }
            else
            {
                invincible = false;
                forceField.SetActive(false);
            }

            invincibilityCounter -= Time.deltaTime;
            // On game over both engine loops are silenced; otherwise the idle loop plays while
            // standing and the moving loop while driving, each started only when not already
            // playing, at 90% of the sound effects volume.
            if (LevelManager.gameOverPub)
            {
                SoundHandler.move.Stop();
                SoundHandler.stop.Stop();
            }
            else if (!moving) //odtwarzanie dzwieku poruszania sie czolgu
            {
                SoundHandler.move.Stop();
                if (!SoundHandler.stop.isPlaying)
                {
                    SoundHandler.PlaySound(SoundHandler.stop);
                    SoundHandler.stop.volume = GameManager.SoundEffects * 0.9f;
                }
            }
            else
            {
                SoundHandler.stop.Stop();
                if (!SoundHandler.move.isPlaying)
                {
                    SoundHandler.PlaySound(SoundHandler.move);
                    SoundHandler.move.volume = GameManager.SoundEffects * 0.9f;
                }
            }
        }
    }


    void Turn()
    {
        // Checked in the order left, up, down, right, so with several keys held the last true one
        // wins, e.g. up plus right faces 6.
        if (left)
        {
            transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f);
            direction = 4;
        }

        if (up)
        {
            transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f);
            direction = 8;
        }

        if (down)
        {
            transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f);
            direction = 2;
        }

        if (right)
        {
            transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f);
            direction = 6;
        }

        // Rounding to whole units on every change of facing keeps the tank on integer coordinates
        // before it moves along the new axis.
        if (direction != lastDirection)
        {
            transform.position = new Vector2(Mathf.Round(transform.position.x), Mathf.Round(transform.position.y));
        }
    }

    void Move()
    {
        // A blocked sensor stops the tank outright, and the impulse branch below is skipped while
        // it stays blocked.
        if (obsticle)
        {
            myRigBody.velocity = new Vector2(0,0);
        }

        if (moving && !onMaxSpeed && !obsticle)
        {
            myRigBody.AddRelativeForce(Vector2.up * moveSpeed, ForceMode2D.Impulse);
        }
        else if (moving && onMaxSpeed)
        {
            myRigBody.velocity = new Vector2(myRigBody.velocity.x, myRigBody.velocity.y);
        }
        else if (!moving && !onIce)
        {
            // Off ice with no input the tank halts at once; on ice this branch is skipped, so the
            // tank keeps sliding.
            myRigBody.velocity = new Vector2(0, 0);
        }

        // Zeroes the velocity across the facing axis, so the tank never moves diagonally, even
        // while sliding after a turn.
        if(direction == 4 || direction == 6)
        { 
            myRigBody.velocity = new Vector2(myRigBody.velocity.x, 0f);
        }
        else if (direction == 2 || direction == 8)
        {
            myRigBody.velocity = new Vector2(0, myRigBody.velocity.y);
        }
    }

    void GetInput()
    {
        // Each direction is true if its arrow key, the raw axis, or the matching UI_Input value
        // above zero asks for it.
        left = Input.GetKey(KeyCode.LeftArrow) || Input.GetAxisRaw("Horizontal") < 0 || UI_Input.MoveLeft > 0;
        right = Input.GetKey(KeyCode.RightArrow) || Input.GetAxisRaw("Horizontal") > 0 || UI_Input.MoveRight > 0;
        up = Input.GetKey(KeyCode.UpArrow) || Input.GetAxisRaw("Vertical") > 0 || UI_Input.MoveUp > 0;
        down = Input.GetKey(KeyCode.DownArrow) || Input.GetAxisRaw("Vertical") < 0 || UI_Input.MoveDown > 0;
        // Space fires only on the frame it goes down, while a UI_Input.Fire value above zero
        // counts on every frame it stays set, limited by Shot.
        shot = Input.GetKeyDown(KeyCode.Space) || UI_Input.Fire > 0;
    }

    void Shot()
    { 

       bulletsShot = FindObjectsOfType<ProjectilePlayer>();

        // Bullet limit: with stars at 1 or fewer a shot needs no ProjectilePlayer in the scene, so
        // one flies at a time; at 2 or more one may already exist, so up to two fly at once.
        if ((shot && bulletsShot.Length < 1 && stars <= 1) || (shot && bulletsShot.Length <= 1 && stars >= 2 ))
        {
            Instantiate(bullet, transform.position, transform.rotation);
            SoundHandler.PlaySound(SoundHandler.shot);
        }
    }

    public void AddStar()
    {
        // Caps stars at 3, so repeated pickups stop adding.
        if (stars <3 )
        {
            stars = stars + 1;
        }
    }

    public void SetAnim()
    {
        anim.SetBool("Moving", moving);
        anim.SetInteger("Stars", stars);
    }

    /// <summary>
    /// Restarts the countdown from invincibilityTime; the force field turns on at the next Update.
    /// </summary>
    public void ToggleInvincibility()
    {
        invincibilityCounter = invincibilityTime;
    }
}
