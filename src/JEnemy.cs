/*
 * Runs one enemy in a vertical jumper. setType picks the sprite and starts a LeanTween motion:
 * robots patrol, and black holes spin and lose their platform colliders. Each frame, Update
 * deletes the enemy once it is below the player and far away. It also fades the enemy out when the
 * game reaches the Dead state or the player holds the rocket power-up. A player landing on it
 * kills it, logs its type with the controller and bounces the player up; touching its trigger
 * kills the player unless a shield blocks it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JEnemy : MonoBehaviour
{

    public JumperEnums.Enemytype type;
    public Sprite eye;
    public Sprite robot;
    public Sprite hole;
    public SpriteRenderer sr;
    public float movementSpeed = 10;
    public GameObject movementEffect;
    public GameObject deathRobotEffect;
    public GameObject deathOneEyeEffect;

    Camera c;
    /// <summary>
    /// World-space height of the visible screen, measured once in Start and used as the distance
    /// for deleting enemies left behind.
    /// </summary>
    float distance;
    /// <summary>
    /// Set when the fade starts, so Update removes the colliders and starts Fade only once.
    /// </summary>
    bool gonabedestroy;

    #region Mono
    void Start()
    {
        c = Camera.main;
        // Both x and y hold vertical coordinates: the bottom and top screen edges at the near clip
        // plane.
        float x = c.ScreenToWorldPoint(new Vector3(0, 0, c.nearClipPlane)).y;
        float y = c.ScreenToWorldPoint(new Vector3(0, Screen.height, c.nearClipPlane)).y;
        distance = Mathf.Abs(y - x);
    }

    void Update()
    {
        // Both tests must hold: the enemy is below the player and the straight-line gap is over
        // 1.5 screen heights. With a screen height of 10, an enemy 16 units away below the player
        // is deleted.
        if (JGameController.instance.player.transform.position.y > gameObject.transform.position.y
            && Vector2.Distance(JGameController.instance.player.transform.position, gameObject.transform.position) > 1.5f * distance)
        {
            Destroy(gameObject);
        }
        if (JGameController.instance.GameState == JumperEnums.GameState.Dead && gonabedestroy == false)
        {
            // Taking the colliders away first means a fading enemy can no longer bounce or kill
            // the player.
            Destroy(GetComponent<BoxCollider2D>());
            Destroy(GetComponent<EdgeCollider2D>());
            gonabedestroy = true;
            StartCoroutine("Fade");
        }
        // A rocket clears enemies with the same fade, and the flag keeps this apart from the
        // Dead-state branch.
        if (JGameController.instance.player.getPowerUp() == JumperEnums.PowerUp.rocket && gonabedestroy == false)
        {

            gonabedestroy = true;
            Destroy(GetComponent<BoxCollider2D>());
            Destroy(GetComponent<EdgeCollider2D>());
            StartCoroutine("Fade");
        }
    }
    #endregion

    private void OnCollisionEnter2D(Collision2D collision)
    {
        Rigidbody2D PlayerBody = collision.gameObject.GetComponent<Rigidbody2D>();
        if (PlayerBody != null)
        {
            // A landing only counts as a stomp when the player's vertical speed is at most 0.5,
            // that is falling or near the top of a jump, and the game is not over.
            if (PlayerBody.velocity.y <= 0.5 && JGameController.instance.GameState != JumperEnums.GameState.Dead)
            {
                switch (type)
                {
                    case JumperEnums.Enemytype.blackhole:
                        if (SoundManager.instance != null)
                        {

                            SoundManager.playSound("KillMonster");
                        }
                        break;
                    case JumperEnums.Enemytype.oneeye:
                        if (SoundManager.instance != null)
                        {

                            SoundManager.playSound("KillMonster");
                        }
                        break;
                    case JumperEnums.Enemytype.robot:
                        if (SoundManager.instance != null)
                        {

                            SoundManager.playSound("KillMonster");
                        }
                        break;
                    default:
                        break;
                }
                // Adds this kill to the controller's list of defeated enemy types.
                JGameController.instance.enemies.Add(type);
                Rigidbody2D playerRig = collision.gameObject.GetComponent<Rigidbody2D>();
                Vector2 newVel = playerRig.velocity;
                // Keeps the player's horizontal speed and sets the upward speed to 10 for the
                // bounce, which JPlayer.Jump applies.
                newVel.y = 10;
                playerRig.gameObject.GetComponent<JPlayer>().Jump(newVel);

                StartCoroutine(DeadEnemyDelay());
          
            }
        }

    }

    /// <summary>
    /// Shows the death effect for this type (black holes have none), waits 0.2 s, then starts Fade
    /// and destroys the object.
    /// </summary>
    IEnumerator DeadEnemyDelay()
    {
        switch (type)
        {
            case JumperEnums.Enemytype.oneeye:


                deathOneEyeEffect.SetActive(true);

                break;
            
            case JumperEnums.Enemytype.robot:


                deathRobotEffect.SetActive(true);

                break;
            
            default:
                break;
        }
        yield return new WaitForSeconds(0.2f);
        StartCoroutine(Fade());

        Destroy(gameObject);
    }

    

    private void OnTriggerEnter2D(Collider2D collision)
    {
        // Compares instance IDs so that only the controller's player object can trigger a death.
        if (collision.gameObject.GetInstanceID() == JGameController.instance.player.gameObject.GetInstanceID())
        {
            // A shield protects against one-eye and robot enemies but never against a black hole.
            // Any active power-up is cleared before the player dies.
            if (JGameController.instance.player.getPowerUp() != JumperEnums.PowerUp.shield || type == JumperEnums.Enemytype.blackhole)
            {
                if (JGameController.instance.player.getPowerUp() != JumperEnums.PowerUp.none)
                {
                    JGameController.instance.player.setPowerUp(JumperEnums.PowerUp.none, 0, 0f);
                }
                switch (type)
                {
                    case JumperEnums.Enemytype.blackhole:
                        if (SoundManager.instance != null)
                        {

                            SoundManager.playSound("DeadBH");
                        }
                        break;
                    case JumperEnums.Enemytype.oneeye:
                        if (SoundManager.instance != null)
                        {

                            SoundManager.playSound("DeadGreen");
                        }
                        break;
                    case JumperEnums.Enemytype.robot:
                        if (SoundManager.instance != null)
                        {

                            SoundManager.playSound("Deadrobot");
                        }
                        break;
                    default:
                        break;
                }
                collision.gameObject.GetComponent<JPlayer>().Die();
            }
        }

    }

    #region FunctionalBasedOnEachEnemy
    /// <summary>
    /// Turns the effector and edge collider back on before the switch, because blackHoleBehavior
    /// switches them off.
    /// </summary>
    public void setType(JumperEnums.Enemytype _type)
    {
        type = _type;
        GetComponent<PlatformEffector2D>().enabled = true;
        GetComponent<EdgeCollider2D>().enabled = true;
        switch (type)
        {
            case JumperEnums.Enemytype.oneeye:
                sr.sprite = eye;

                break;
            
            case JumperEnums.Enemytype.robot:
                sr.sprite = robot;
                robotBehavior();
                break;
            
            case JumperEnums.Enemytype.blackhole:
                sr.sprite = hole;
                blackHoleBehavior();
                break;
            default:
                break;
        }
    }
    public void blackHoleBehavior()
    {
        GetComponent<PlatformEffector2D>().enabled = false;
        GetComponent<EdgeCollider2D>().enabled = false;
        // Rotates the object one full turn clockwise every 2.5 s, looping with no end.
        LeanTween.rotateAround(gameObject, Vector3.forward, -360, 2.5f).setLoopClamp();
    }
    /// <summary>
    /// A robot first moves to just beyond the right screen edge. After that, MoveComplete1X and
    /// MoveComplete2X call each other in 3 s legs, so it moves back and forth between the edges for
    /// as long as the tween runs.
    /// </summary>
    public void robotBehavior()
    {
        if (c == null)
        {
            c = Camera.main;
        }
        float distance = 0;

        if (GetComponent<EdgeCollider2D>() != null)
        {
            // Moves the target past the edge by the absolute x of the collider's first point,
            // times the horizontal scale.
            distance = Mathf.Abs(GetComponent<EdgeCollider2D>().points[0].x) * transform.localScale.x;
        }

        // The time grows with the starting x. With the right edge at x=5, a robot at x=2.5 takes
        // 2.5*3/5 = 1.5 s. Screen.width goes in the y slot, but only the x of the result is used.
        float timeToMove = gameObject.transform.position.x * 3 / c.ScreenToWorldPoint(new Vector3(0, Screen.width, c.nearClipPlane)).x;
        LeanTween.move(gameObject, new Vector2(c.ScreenToWorldPoint(new Vector3(0, Screen.width, c.nearClipPlane)).x + distance, gameObject.transform.position.y), timeToMove).setOnComplete(MoveComplete1X);
    }
    public void MoveComplete1X()
    {
        float distance = 0;
        if (GetComponent<EdgeCollider2D>() != null)
        {
            distance = Mathf.Abs(GetComponent<EdgeCollider2D>().points[0].x) * transform.localScale.x;
        }

        // flipX is false while the robot moves left and true while it moves right.
        sr.flipX = false;
        LeanTween.move(gameObject, new Vector2(-c.ScreenToWorldPoint(new Vector3(0, Screen.width, c.nearClipPlane)).x - distance, gameObject.transform.position.y), 3f).setOnComplete(MoveComplete2X);
    }
    public void MoveComplete2X()
    {
        float distance = 0;
        if (GetComponent<EdgeCollider2D>() != null)
        {
            distance = Mathf.Abs(GetComponent<EdgeCollider2D>().points[0].x) * transform.localScale.x;
        }
        sr.flipX = true;
        LeanTween.move(gameObject, new Vector2(c.ScreenToWorldPoint(new Vector3(0, Screen.width, c.nearClipPlane)).x + distance, gameObject.transform.position.y), 3f).setOnComplete(MoveComplete1X);
    }
    /// <summary>
    /// Stops the movement particles, then lowers alpha by 0.1 every 0.1 s, about one second in all,
    /// and then destroys the object.
    /// </summary>
    IEnumerator Fade()
    {

        if (movementEffect != null && movementEffect.GetComponent<ParticleSystem>() != null)
        {
            movementEffect.GetComponent<ParticleSystem>().Stop();
        }


        for (float f = 1f; f >= 0; f -= 0.1f)
        {
            if (sr != null)
            {
                Color c = sr.color;
                c.a = f;
                sr.color = c;
            }

            yield return new WaitForSeconds(.1f);
        }
        Destroy(this.gameObject);
    }
    #endregion



}
