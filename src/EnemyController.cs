/*
 * Drives one enemy tank each frame. It reads speed, shot chance and decision interval from
 * LevelManager, checks a sensor circle for obstacles, then Decide may turn or shoot and Move
 * pushes the body along its local up axis. Direction codes 2, 4, 6 and 8 mean down, left, right
 * and up, and Turn sets the matching rotation so the forward force points that way. Type 2 moves
 * twice as fast, type 3 fires bulletFast, and type 4 takes three extra hits. Hit and Kill update
 * LevelManager's static score and kill counters.
 */
using UnityEngine;

public class EnemyController : MonoBehaviour {

    public float paralyseTime;
    public int type;
    public GameObject bulletFast;
    public GameObject bulletSlow;
    public GameObject sensor;
    public GameObject splash;
    public LayerMask whatIsObsticle;
    public int turnChance;
    public int hits;
    public bool gotPowerup;
    public bool maxShooting;
    private bool colorUp;
    private bool obsticle;
    private bool onMaxSpeed;
    private int direction;
    private int shotChance;
    private int lastDirection;
    private float paralyseCounter;
    private float moveSpeed;
    private float step;
    private float color;
    private float stepCounter;
    private GameObject bullet;
    private Animator anim;
    private Rigidbody2D myRigBody;
    private LevelManager lm;
    private ProjectileEnemy[] bulletsShot;

    void Start() 
    {
        lm = FindObjectOfType<LevelManager>();
        myRigBody = GetComponent<Rigidbody2D>();
        direction = 2;
        // step is still 0 here, so stepCounter starts at 0 and the first Decide rolls for a turn
        // and a shot at once.
        stepCounter = step;
        moveSpeed = lm.GetMoveSpeed();
        shotChance = lm.GetShotChance();
        step = lm.GetStep();
        if (type == 3) { bullet = bulletFast; } else { bullet = bulletSlow; }
        if (type == 4) {hits = 3; }
        anim = GetComponent<Animator>();
        color = 255f;
	}
	
	void Update ()
	{
        moveSpeed = lm.GetMoveSpeed();
        step = lm.GetStep();
        if (!maxShooting) { shotChance = lm.GetShotChance(); } else { shotChance = 100; }
        if (type == 2) { moveSpeed = moveSpeed * 2; }
        // The colour effects run before the paralyse check, so they keep animating while the tank
        // is frozen.
        if (type == 4 && !gotPowerup) { SetColor(); }
        if (gotPowerup) { Glimpse(); }
        paralyseCounter = paralyseCounter - Time.deltaTime;
        if (paralyseCounter > 0) { return; }
        // True when the speed along the current direction already exceeds the integer move speed
        // from LevelManager; Move then adds no more force.
        onMaxSpeed = ((direction == 8 && myRigBody.velocity.y > moveSpeed) || (direction == 2 && myRigBody.velocity.y < -moveSpeed) || (direction == 4 && myRigBody.velocity.x < -moveSpeed) || (direction == 6 && myRigBody.velocity.x > moveSpeed));
        obsticle = Physics2D.OverlapCircle(sensor.transform.position, 0.1f, whatIsObsticle);
        Decide();
        Move();
        stepCounter = stepCounter - Time.deltaTime;
        SetAnim();
    }

    private void Decide()
    {
        if (obsticle) { Stop(); Turn(); }
        
        
        if (stepCounter <= 0)
        {
            // Integer Random.Range excludes its upper bound, so rolls run from 1 to 100 and a
            // turnChance of 25 means a 25% chance every step seconds.
            int turnRandom = Random.Range(1, 101);
            if (turnRandom <= turnChance) { Turn(); }
            int shotRandom = Random.Range(1, 101);
            if (shotRandom <= shotChance) { Shot(); }
            stepCounter = step;
        } 
    }

    private void Shot()
    {
        bulletsShot = FindObjectsOfType<ProjectileEnemy>();
        // Counts every ProjectileEnemy in the scene, so up to 11 enemy bullets can exist at once.
        if (bulletsShot.Length <= 10)
        {
        Instantiate(bullet, transform.position, transform.rotation);
        }
    }

    private void Move()
    {
        if (!onMaxSpeed)
        {
         myRigBody.AddRelativeForce(Vector2.up * moveSpeed,ForceMode2D.Impulse);
        }
        else if (onMaxSpeed)
        {
         myRigBody.velocity = new Vector2(myRigBody.velocity.x, myRigBody.velocity.y);
        }
        // Clears the sideways velocity component so the tank moves along a single axis.
        if (direction == 4 || direction == 6) { myRigBody.velocity = new Vector2(myRigBody.velocity.x, 0); }
        if (direction == 2 || direction == 8) { myRigBody.velocity = new Vector2(0, myRigBody.velocity.y); }
    }

    private void Turn()
    {
        int random = Random.Range(0, 4);
        
        if (random == 0) { direction = 2; }
        if (random == 1) { direction = 4; }
        if (random == 2) { direction = 6; }
        if (random == 3) { direction = 8; }
        if (direction == 4) { transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 90f); }
        if (direction == 8) { transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 0f); }
        if (direction == 2) { transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 180f); }
        if (direction == 6) { transform.rotation = Quaternion.Euler(transform.rotation.x, transform.rotation.y, 270f); }
        // Rounds the position to whole units so a turned tank stays on the grid; the new direction
        // can equal the old one.
        transform.position = new Vector2(Mathf.Round(transform.position.x), Mathf.Round(transform.position.y));
    }

    public void Stop()
    {
        myRigBody.velocity = new Vector2(0, 0);
    }

    private void SetAnim()
    {
        anim.SetInteger("Type",type);
    }

    private void Glimpse()
    {
        // Steps the green channel by 10 each frame, bouncing between 0 and 255, so a powerup
        // carrier flashes between white and magenta.
        if (colorUp == false) { color = color - 10; }else { color = color + 10; }
        if (color >= 255) { colorUp = false; color = 255; }
        if (color <= 0) { colorUp = true; color = 0; }
        this.GetComponent<SpriteRenderer>().color = new Color32(255, (byte)color, 255, 255);
    }

    private void SetColor()
    {
        if (hits == 3) { this.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 185, 255); }
        if (hits == 2) { this.GetComponent<SpriteRenderer>().color = new Color32(200, 255, 200, 255); }
        if (hits == 1) { this.GetComponent<SpriteRenderer>().color = new Color32(255, 225, 255, 255); }
        if (hits == 0) { this.GetComponent<SpriteRenderer>().color = new Color32(255, 255, 255, 255); }
    }

    public void Hit()
    {
        if (gotPowerup){gotPowerup = false;lm.SpawnPowerup();}
        // A type 4 tank absorbs hits while hits > 0, so it dies on the fourth; a carried powerup
        // is dropped on the first hit in every case.
        if (type == 4 && hits > 0) {hits--; SoundHandler.PlaySound(SoundHandler.typeFourHit); return; } else { Kill(); }
    }

    public void Kill()
    {
        Instantiate(splash, transform.position, transform.rotation);
        SoundHandler.PlaySound(SoundHandler.enemyBang);
        // Score is 100 per type, e.g. 300 for a type 3 tank.
        LevelManager.addScore(type * 100);
        Destroy(gameObject);
        LevelManager.TanksKills += 1;
        LevelManager.TanksKillsOnWave += 1;
    }

    public void Paralyse()
    {
        paralyseCounter = paralyseTime;
    }
}
