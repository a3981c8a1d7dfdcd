/*
 * Runs one collectible power-up in the jumper minigame. init picks a type by a weighted random
 * draw from per-stage odds in DB.DAO, and setType swaps the sprite and turns on the matching
 * particle object. When a body touches the trigger while not rising fast, activePowerUp records
 * the type with JGameController, plays a sound and applies an effect whose numbers come from game
 * balance entries, with built-in defaults when an entry is missing. Update removes the item once
 * the player is far above it, and fades it out when the game state turns Dead. The gonabedestroy
 * flag makes pickup and fade exclusive.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class JPowerUp : MonoBehaviour
{
    /// <summary>
    /// Current kind; change it through setType so the sprite and particle effect stay in step with
    /// it.
    /// </summary>
    public JumperEnums.PowerUp type;
    public Sprite botitas, jetpack, muelle, shield;
    public GameObject jetpackPSEffect;
    public GameObject jumperPSEffect;
    public GameObject shieldPSEffect;
    public GameObject jumpPSEffect;

    /// <summary>
    /// Set once a spring has fired, so it cannot launch again while it stays in the scene.
    /// </summary>
    private bool done;
    /// <summary>
    /// Visible world height of the main camera, measured once in Start; the removal distance in
    /// Update is 1.5 times this.
    /// </summary>
    private float distance;

    /// <summary>
    /// Shared by pickup and fade: whichever sets it first wins, so a fading item cannot be picked
    /// up and a picked one does not start fading.
    /// </summary>
    bool gonabedestroy;

    void Start()
    {
        Camera cam = Camera.main;
        // Bottom and top screen edges in world units at the near plane. Their difference is the
        // height of the view, so a 10-unit view gives a removal distance of 15.
        float minY = cam.ScreenToWorldPoint(new Vector3(0, 0, cam.nearClipPlane)).y;
        float topY = cam.ScreenToWorldPoint(new Vector3(0, Screen.height, cam.nearClipPlane)).y;
        distance = Mathf.Abs(topY - minY);
    }

    void Update()
    {
        float playerY = JGameController.instance.player.transform.position.y;

        // Only items below the player are removed, so ones still ahead are kept however far away
        // they are.
        if (playerY > this.gameObject.transform.position.y)
        {
            // Full 2D distance, so horizontal offset counts as well as height.
            if (Vector2.Distance(JGameController.instance.player.transform.position, this.gameObject.transform.position) > 1.5f * distance)
            {
                Destroy(this.gameObject);
            }
        }

        if (JGameController.instance.GameState == JumperEnums.GameState.Dead)
        {
            if (gonabedestroy == false)
            {
                gonabedestroy = true;
                // Started once; Fade destroys the object itself when it finishes.
                StartCoroutine("Fade");


            }
        }
    }

    public void init(JumperEnums.Stages stage)
    {
        // Odds are relative weights, not percentages.
        int probRocket = DB.DAO.minigame_jumper.getProbPowerUpbyStage(stage, JumperEnums.PowerUp.rocket);
        int probShield = DB.DAO.minigame_jumper.getProbPowerUpbyStage(stage, JumperEnums.PowerUp.shield);
        int probShoes = DB.DAO.minigame_jumper.getProbPowerUpbyStage(stage, JumperEnums.PowerUp.shoes);
        int probSpring = DB.DAO.minigame_jumper.getProbPowerUpbyStage(stage, JumperEnums.PowerUp.spring);

        // Weighted draw with an exclusive upper bound. With weights 10, 20, 30, 40 the range is 0
        // to 99; a roll of 25 is not under 10 but is under 30, so shield is chosen. If all weights
        // are 0 the roll is 0, every test fails and spring is chosen.
        int rand = Random.Range(0, probRocket + probShield + probShoes + probSpring);

        if (rand < probRocket)
        {
            this.setType(JumperEnums.PowerUp.rocket);
        }
        else if (rand < probRocket + probShield)
        {
            this.setType(JumperEnums.PowerUp.shield);
        }
        else if (rand < probRocket + probShield + probShoes)
        {
            this.setType(JumperEnums.PowerUp.shoes);
        }
        else
        {
            this.setType(JumperEnums.PowerUp.spring);
        }
    }

    public void setType(JumperEnums.PowerUp _type)
    {
        type = _type;
        switch (type)
        {
            case JumperEnums.PowerUp.shoes:
                this.GetComponent<SpriteRenderer>().sprite = botitas;
                jumperPSEffect.SetActive(true);
                break;
            case JumperEnums.PowerUp.rocket:
                this.GetComponent<SpriteRenderer>().sprite = jetpack;
                jetpackPSEffect.SetActive(true);
                break;
            case JumperEnums.PowerUp.spring:
                this.GetComponent<SpriteRenderer>().sprite = muelle;
                // The spring sprite is lowered 0.2 units here and raised by the same amount when
                // it fires, so it sits lower until used.
                this.transform.position = new Vector2(this.transform.position.x, this.transform.position.y - 0.2f);
                jumpPSEffect.SetActive(true);
                break;
            case JumperEnums.PowerUp.shield:
                this.GetComponent<SpriteRenderer>().sprite = shield;
                shieldPSEffect.SetActive(true);
                break;
            default:

                break;
        }
    }

    void activePowerUp(Rigidbody2D rb)
    {
        // Every pickup is recorded, spring included, before its effect runs.
        JGameController.instance.powerups.Add(type);
        switch (type)
        {
            case JumperEnums.PowerUp.shoes:
                if (SoundManager.instance != null)
                {
                    SoundManager.playSound("Muelle", 0f);
                }
                botitasEffect(rb);
                // Items other than the spring are destroyed right after their effect; a spring
                // stays in place after it fires.
                Destroy(this.gameObject);
                break;
            case JumperEnums.PowerUp.rocket:
                if (SoundManager.instance != null)
                {
                    SoundManager.playSound("Rocket", 0f);
                }
                jitpackEffect(rb);
                Destroy(this.gameObject);
                break;
            case JumperEnums.PowerUp.spring:
                if (done == false)
                {
                    if (SoundManager.instance != null)
                    {
                        SoundManager.playSound("Muelle2", 0f);
                    }
                    muelleEffect(rb);
                    this.transform.position = new Vector2(this.transform.position.x, this.transform.position.y + 0.2f);
                    done = true;
                    // Disabling the collider ends further trigger calls, on top of the
                    // gonabedestroy flag.
                    this.GetComponent<Collider2D>().enabled = false;
                }
                break;
            case JumperEnums.PowerUp.shield:
                if (SoundManager.instance != null)
                {
                    SoundManager.playSound("Shield", 0f);
                }
                shieldEffect(rb);
                Destroy(this.gameObject);
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Stay as well as Enter: a body that enters while rising fast fails the velocity test, and
    /// Stay lets it trigger once it slows to 0.2 or less inside the area.
    /// </summary>
    private void OnTriggerStay2D(Collider2D collision)
    {
        Rigidbody2D rb = collision.gameObject.GetComponent<Rigidbody2D>();
        if (rb != null)
        {
            // Only bodies falling, standing, or rising at most 0.2 units per second count.
            if (rb.velocity.y <= 0.2f)
            {
                if (JGameController.instance.GameState == JumperEnums.GameState.Playing)
                {
                    if (gonabedestroy == false)
                    {
                        gonabedestroy = true;
                        activePowerUp(rb);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same checks as OnTriggerStay2D, applied on the first contact frame.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D collision)
    {
        Rigidbody2D rb = collision.gameObject.GetComponent<Rigidbody2D>();
        if (rb != null)
        {
            if (rb.velocity.y <= 0.2f)
            {
                if (JGameController.instance.GameState == JumperEnums.GameState.Playing)
                {
                    if (gonabedestroy == false)
                    {
                        gonabedestroy = true;
                        activePowerUp(rb);
                    }
                }
            }
        }
    }

    void botitasEffect(Rigidbody2D rb)
    {
        // Bonus defaults to 0 and duration to 1 when a balance row is missing; each row is looked
        // up twice, once to test and once to read.
        int value = 0;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shoes_score") != null)
        {
            value = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shoes_score").value;
        }
        JGameController.instance.AddBonus(value);
        int duration = 1;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shoes") != null)
        {
            duration =DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shoes").value;
        }
        // Duration goes in the second argument of setPowerUp; rocket and shield pass their values
        // in the third.
        rb.gameObject.GetComponent<JPlayer>().setPowerUp(JumperEnums.PowerUp.shoes, duration, 0f);
    }

    void jitpackEffect(Rigidbody2D rb)
    {
        int value = 0;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_rocket_score") != null)
        {
            value = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_rocket_score").value;
        }
        JGameController.instance.AddBonus(value);
        int quantity = 1;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_rocket_duration") != null)
        {
            quantity = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_rocket_duration").value;
        }
        // The rocket's balance value goes in as the third argument, with 0 for the second.
        rb.gameObject.GetComponent<JPlayer>().setPowerUp(JumperEnums.PowerUp.rocket, 0, quantity);
    }

    void muelleEffect(Rigidbody2D rb)
    {
        int value = 0;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_spring_score") != null)
        {
            value = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_spring_score").value;
        }
        // The spring gives bonus score and a jump, but no timed state on JPlayer.
        JGameController.instance.AddBonus(value);
        this.applyJumpForce(rb);
    }

    void shieldEffect(Rigidbody2D rb)
    {
        // The shield adds no bonus score, only a timed state.
        int duration = 1;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shield_duration") != null)
        {
            duration = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shield_duration").value;
        }
        rb.gameObject.GetComponent<JPlayer>().setPowerUp(JumperEnums.PowerUp.shield, 0, duration);
    }

    void applyJumpForce(Rigidbody2D rb)
    {
        int initialJumpForce = 10;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_main_base_jump_force") != null)
        {
            initialJumpForce = DB.DAO.minigame_game_balance.getByid("mg_jumper_main_base_jump_force").value;
        }
        // Horizontal velocity is kept; only the vertical part is replaced.
        Vector2 iniVel = rb.velocity;
        int multiplicator = 3;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_spring_force") != null)
        {
            multiplicator = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_spring_force").value;
        }
        // With both defaults, 10 times 3 gives an upward speed of 30. It is set outright, not
        // added to the current fall speed.
        iniVel.y = initialJumpForce * multiplicator;
        rb.gameObject.GetComponent<JPlayer>().Jump(iniVel);
    }

    //animacion de destrución
    IEnumerator Fade()
    {
        // Alpha drops by 0.1 every 0.1 s of scaled time, so the fade takes about a second. The
        // color is read again each step, so the other channels stay as they are.
        for (float f = 1f; f >= 0; f -= 0.1f)
        {
            Color c = this.GetComponent<SpriteRenderer>().color;
            c.a = f;
            this.GetComponent<SpriteRenderer>().color = c;
            yield return new WaitForSeconds(.1f);
        }

        Destroy(gameObject);
    }
}
