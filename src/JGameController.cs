/*
 * Runs an endless vertical jumping minigame. Each frame, while the state is Playing, it reads the
 * player's height, turns it into a score and a difficulty stage, and fills fixed vertical slots
 * above the player with platforms. Each platform may carry a power-up, a coin or an enemy, using
 * weights and chances read from DB.DAO balance tables. Button handlers lead from the start panel
 * into play, and from there to continue (rewarded video plus a restart on a fresh row of
 * platforms), the score panel, replay, or leaving for another scene. rplay resets the run totals,
 * and sendRewardToServer reports money not yet sent and then clears the kill and power-up tallies.
 */
using DB;
using System;
using System.Collections;
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class JGameController : MonoBehaviour

{
    /// <summary>
    /// Singleton set in Awake. CreateNewPlatforms also reaches the player through it.
    /// </summary>
    public static JGameController instance;
    //invocar personaje (player)
    public JPlayer player;
    /// <summary>
    /// Vertical step between platform slots in world units. CreateNewPlatforms advances by it once
    /// per slot; the extra fragile platform and the first enemy height use half of it.
    /// </summary>
    public float screenUnit = 0.5f;

    //crear plataformas
    public GameObject Restartplatform;
    public GameObject platform;//plataforma normal (original)
    public GameObject powerup;
    public GameObject coin;
    public GameObject oneeye_prefab;//crear enemigo Robot1Ojo (clon)
    public GameObject robot_prefab;//crear enemigo Robot normal (clon)
    public GameObject blackhole_prefab;
    public GameObject milestones; //crear number score mark

    public GameObject Popup;

    private Camera c;
    /// <summary>
    /// Replaced in Awake by the balance value, or 10 when that is missing. It is copied onto every
    /// spawned platform and doubled on the start platform in PlayButtonClick.
    /// </summary>
    float jumpForce = 10f;
    /// <summary>
    /// How far above the player's height slots are kept filled: with a step of 0.5 this keeps about
    /// 20 slots ready ahead.
    /// </summary>
    private float distanceFromPlayerCache = 10f;//separaciones
    /// <summary>
    /// Height of the next slot to fill. It only moves up during a run, and rplay sets it back to 0.
    /// </summary>
    float computedPlatformdistance = 0f;
    /// <summary>
    /// Position of the last recorded platform, which is never a SuperFragile one. Used to measure
    /// the gap to a new slot.
    /// </summary>
    Vector2 previousPlatformPosition = new Vector2(0f, 0f);

    public GameObject StartplatformNormal;

    public GameObject[] powerup_icons;

    public TextMeshProUGUI[] powerup_icons_text;

    /// <summary>
    /// Largest allowed gap above the last recorded platform: a slot higher than this always gets a
    /// platform, whatever the random chance says.
    /// </summary>
    float previousPlatformMaxdistance = 1.75f;
    public GameObject scorePanel;

    public Button doubleButton;

    public Button continueButton;

    public TextMeshProUGUI finalMoneyText;

    public TextMeshProUGUI finalScoreText;

    public TextMeshProUGUI recordScoreText;

    public GameObject continuePanel;

    public GameObject gameOverPanel;

    /// <summary>
    /// Continues left in this run. ContinueButtonClick spends one, and rplay sets it back to 1.
    /// </summary>
    public int lifes = 1;

    /// <summary>
    /// False right after a SuperFragile pick, so getPlatformType cannot return two SuperFragile
    /// platforms in a row.
    /// </summary>
    public bool canSuperFragile = true;

    public Button startB;  //panel inicial
    public TextMeshProUGUI scoretext;

    public TextMeshProUGUI coinstext;

    /// <summary>
    /// Best score of the run. Update only ever raises it, and rplay resets it.
    /// </summary>
    public float Score;

    public int Bonus;

    /// <summary>
    /// Part of SoftMoney already reported by sendRewardToServer, so each report carries only the
    /// difference.
    /// </summary>
    public int LastMoney;

    public int SoftMoney;

    public JumperEnums.Stages current_stage;  //point de stage we are

    public JumperEnums.GameState GameState;
    /// <summary>
    /// Last platform made by CreatePlatform that is not SuperFragile. Used by the vertical-platform
    /// spacing rule and by the paired-enemy check.
    /// </summary>
    GameObject previousPlatform = null;

    /// <summary>
    /// Platform a one-eye enemy is placed on. CreateEnemy keeps the old one when passed null; it
    /// starts as the start platform.
    /// </summary>
    GameObject enemy_platform;


    float currentDistance;
    /// <summary>
    /// Usable spawn half-range: world x of the right screen edge minus half a platform width, so a
    /// random x in [-maxX, maxX] keeps platforms on screen.
    /// </summary>
    float maxX;
    float maxY;

    /// <summary>
    /// Position of the last spawned enemy. Floating enemies are placed relative to its height, so
    /// they keep stacking upwards.
    /// </summary>
    private Vector2 previousEnemy = new Vector2(0f, 0f);

    /// <summary>
    /// Enemy kills and power-up pickups of the run. sendRewardToServer counts them by type and then
    /// empties them.
    /// </summary>
    public List<JumperEnums.Enemytype> enemies;
    public List<JumperEnums.PowerUp> powerups;

    /// <summary>
    /// Marker for the record height, recreated on each PlayButtonClick.
    /// </summary>
    GameObject milestone;
    /// <summary>
    /// Runs before Start. It loads the saved game so balance values can be read, takes the jump
    /// force from balance, and opens the tutorial popup when no jumper score is stored yet.
    /// </summary>
    private void Awake()
    {
        instance = this;
        GameState = JumperEnums.GameState.Start;
        // Starts half a slot above the origin, the base height for the first floating enemies.
        previousEnemy = new Vector2(0f, screenUnit / 2f);
        enemy_platform = StartplatformNormal;
        // Every balance and score lookup below depends on this load.
        DB.DAO.loadGame(null);
        int jumper_force = 10;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_main_base_jump_force") != null)
        {
            jumper_force = DB.DAO.minigame_game_balance.getByid("mg_jumper_main_base_jump_force").value;
        }
        jumpForce = jumper_force;
        this.enemies = new List<JumperEnums.Enemytype>();
        this.powerups = new List<JumperEnums.PowerUp>();
        // An empty score table means no run has been saved yet, so the popup opens in mode 0 with
        // no action attached.
        if (DB.DAO.jumper_score.isEmpty())
        {
            Popup.GetComponent<JTutorial>().init(null, 0);
            Popup.gameObject.SetActive(true);
        }
    }

    // Use this for initialization
    void Start()
    {
        float playerXSize = 0;
        if (platform.GetComponent<EdgeCollider2D>() != null)
        {
            // Absolute x of the first collider point times the x scale gives half the platform
            // width: points[0].x = -0.8 with scale 1.5 gives 1.2.
            playerXSize = Mathf.Abs(platform.GetComponent<EdgeCollider2D>().points[0].x) * platform.transform.localScale.x;
        }

        c = Camera.main;//coges la cámara principal y te guarda sus reference en la variable c
        // Example: a right screen edge at world x 2.8 and a half-width of 1.2 give maxX 1.6.
        maxX = c.ScreenToWorldPoint(new Vector3(Screen.width, 0, c.nearClipPlane)).x - playerXSize;
        maxY = c.ScreenToWorldPoint(new Vector3(Screen.width, 0, c.nearClipPlane)).y;

        SoundManager.setCurrentMusic("jumper");

        GameMode_Base.Get().HideSceneLoading();

    }


    // Update is called once per frame
    void Update()
    {
        // Nothing advances until PlayButtonClick sets Playing.
        if (GameState == JumperEnums.GameState.Playing)
        {

            // The player's height drives both platform generation and the score.
            currentDistance = player.gameObject.transform.position.y;

            CreateNewPlatforms();
            // Height times 10 plus the bonus, truncated, and never lower than before: at y 12.34
            // with Bonus 50 this is (int)173.4 = 173, and falling back down keeps 173.
            Score = Mathf.Max(Score, (int)(currentDistance * 10f + Bonus));
            scoretext.text = LocaleManager.formatNumber(Score, 0);

            // The stage is updated after this frame's platforms are made, so a new threshold
            // affects platforms from the next frame on.
            UpdateStage();

        }
    }


    //method to add bonus to calculate jumper score
    public void AddBonus(int bonus)
    {
        Debug.Log("sumamos powerup:" + bonus);
        // Bonus is part of the Score formula in Update, so a power-up raises the score from the
        // next frame for the rest of the run.
        Bonus = Bonus + bonus;
    }

    public void UpdateCoins(int amount)
    {

        // The amount is added as given, and the label is rewritten on every call.
        SoftMoney = SoftMoney + amount;
        coinstext.text = LocaleManager.formatNumber(SoftMoney);

    }

    private void UpdateStage()
    {
        // Thresholds are tested from the lowest up, so they must be ascending. A score exactly
        // equal to a threshold stays in the lower stage.
        if (Score <= DB.DAO.minigame_game_balance.mg_jumper_difficulty_noob.value)
        {
            current_stage = JumperEnums.Stages.Noob;
        }
        else if (Score <= DB.DAO.minigame_game_balance.mg_jumper_difficulty_easy.value)
        {
            current_stage = JumperEnums.Stages.Easy;
        }
        else if (Score <= DB.DAO.minigame_game_balance.mg_jumper_difficulty_normal.value)
        {
            current_stage = JumperEnums.Stages.Normal;
        }
        else if (Score <= DB.DAO.minigame_game_balance.mg_jumper_difficulty_hard.value)
        {
            current_stage = JumperEnums.Stages.Hard;
        }
        else
        {
            current_stage = JumperEnums.Stages.Insane;
        }
    }

    /// <summary>
    /// Fills slots until the next one is more than 10 units above the player, but at most 10 per
    /// frame, so a fast climb is caught up over several frames.
    /// </summary>
    private void CreateNewPlatforms()
    {
        //prepare only 10 platforms in eeth tick as a cache in advance
        for (int cnt = 0; computedPlatformdistance < currentDistance + distanceFromPlayerCache && cnt < 10; cnt++)
        {
            // Captured before CreatePlatform, which may replace previousPlatform with the new
            // platform.
            GameObject lastPlatform = previousPlatform;
            GameObject currentPlataform = this.CreatePlatform(computedPlatformdistance);
            // No enemies spawn while the player has the rocket power-up. For an empty slot
            // CreatePlatform returns null, and CreateEnemy then falls back to the earlier enemy
            // platform.
            if (instance.player.getPowerUp() != JumperEnums.PowerUp.rocket)
            {
                //comprobar si la platafomra anterior es del mismo tipo si llevan enemigos, si es asi crear una platafoma del mismo tipo o de tipo fragile sin enemigos
                CreateEnemy(currentPlataform);
            }
            // When two consecutive platforms both carry an enemy, a Fragile platform is tried half
            // a slot higher. CreatePlatformOfType makes it only if that height is beyond the
            // maximum gap.
            if (lastPlatform != null && currentPlataform != null && lastPlatform.GetComponent<JPlatform>().enemy && currentPlataform.GetComponent<JPlatform>().enemy)
            {
                this.CreatePlatformOfType(computedPlatformdistance + this.screenUnit / 2, JumperEnums.PlatformsTypes.Fragile);
            }
            // Advances even when the slot stayed empty, which is how the gaps between platforms
            // arise.
            computedPlatformdistance += this.screenUnit;
        }

    }

    /// <summary>
    /// Total weight of the five platform types for a stage, the same sum getPlatformType draws
    /// against.
    /// </summary>
    private int getSumPlatformProb(JumperEnums.Stages stage)
    {
        int common = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Common);
        int fragile = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Fragile);
        int superfragile = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.SuperFragile);
        int hori = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Horizontal);
        int verti = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Vertical);

        return common + fragile + superfragile + hori + verti;
    }

    /// <summary>
    /// Weighted pick. With weights 40/30/10/10/10 the sum is 100, and num 0-39 gives Common, 40-69
    /// Fragile, 70-79 SuperFragile, 80-89 Horizontal and 90-99 Vertical. Every branch except
    /// SuperFragile allows SuperFragile again on the next call.
    /// </summary>
    private JumperEnums.PlatformsTypes getPlatformType(JumperEnums.Stages stage)
    {
        int common = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Common);
        int fragile = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Fragile);
        int superfragile = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.SuperFragile);
        int hori = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Horizontal);
        int verti = DB.DAO.minigame_jumper.getProbByTypeAndStage(stage, JumperEnums.PlatformsTypes.Vertical);
        // Integer Random.Range excludes the upper bound, so num is 0..sum-1. With all weights zero
        // it returns 0, and the chain ends at Vertical, or at Fragile right after a SuperFragile.
        int num = UnityEngine.Random.Range(0, common + fragile + superfragile + hori + verti);
        if (num < common)
        {
            this.canSuperFragile = true;
            return JumperEnums.PlatformsTypes.Common;
        }
        else if (num < common + fragile)
        {
            this.canSuperFragile = true;
            return JumperEnums.PlatformsTypes.Fragile;
        }
        else if (num < common + fragile + superfragile && this.canSuperFragile)
        {
            this.canSuperFragile = false;
            return JumperEnums.PlatformsTypes.SuperFragile;
        }
        else if (!this.canSuperFragile)
        {
            // After a SuperFragile pick, every draw at or above common + fragile lands here, so
            // the next platform is only Common or Fragile.
            this.canSuperFragile = true;
            return JumperEnums.PlatformsTypes.Fragile;
        }
        else if (num < common + fragile + superfragile + hori)
        {
            this.canSuperFragile = true;
            return JumperEnums.PlatformsTypes.Horizontal;
        }
        else if (num <= common + fragile + superfragile + hori + verti)
        {
            if (!this.canSuperFragile)
            {
                this.canSuperFragile = true;
                return JumperEnums.PlatformsTypes.Common;
            }
            this.canSuperFragile = true;
            return JumperEnums.PlatformsTypes.Vertical;
        }
        return JumperEnums.PlatformsTypes.Common;
    }

    //controla la creación de plataformas 
    private GameObject CreatePlatform(float y)
    {
        // Decides whether slot y gets a platform and returns it, or returns null when the slot
        // stays empty. The x is drawn across the usable range.
        float platformXOffset = UnityEngine.Random.Range(-maxX, maxX);
        Vector2 spawnposition = new Vector2(platformXOffset, (y));

        // Per-stage chance out of 100 that a slot gets a platform, read from a key built from the
        // stage name. It is 100 when missing, which fills every slot.
        int platform_distance = 100;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_platform_distance_" + this.current_stage.ToString()) != null)
        {
            platform_distance = DB.DAO.minigame_game_balance.getByid("mg_jumper_platform_distance_" + this.current_stage.ToString()).value;
        }

        GameObject res = null;
        int ale = UnityEngine.Random.Range(0, 100);

        // A platform is forced once the gap exceeds 1.75. With the last platform at y 4 and slots
        // every 0.5, slots 4.5, 5 and 5.5 depend on the chance, but 6 is always filled.
        if (y - previousPlatformPosition.y > previousPlatformMaxdistance || ale < platform_distance)
        {

            JumperEnums.PlatformsTypes platform_type = this.getPlatformType(this.current_stage);

            if (platform_type == JumperEnums.PlatformsTypes.Horizontal)
            {
                // Horizontal platforms always start at x 0.
                spawnposition = new Vector2(0, (y));
            }
            // When the previous platform is Vertical and the new platform's x span of ±1 overlaps
            // its span, the new platform is moved to the other side of the screen.
            if (this.previousPlatform != null && this.previousPlatform.GetComponent<JPlatform>() != null && this.previousPlatform.GetComponent<JPlatform>().getType() == JumperEnums.PlatformsTypes.Vertical)
            {
                float pos1 = this.previousPlatform.transform.position.x - 1f;
                float pos2 = this.previousPlatform.transform.position.x + 1f;
                float posSpawn1 = spawnposition.x - 1f;
                float posSpawn2 = spawnposition.x + 1f;

                if (pos2 < posSpawn1 || posSpawn2 < pos1)
                {
                }
                else if (this.previousPlatform.transform.position.x > 0)
                {
                    // Example: a previous x of 0.8 and a new x of 1.2 give spans -0.2..1.8 and
                    // 0.2..2.2, which overlap, so the new x is drawn between -2.2 and -1.5.
                    spawnposition = new Vector2(UnityEngine.Random.Range(-posSpawn2, -1.5f), (y));

                }
                else
                {
                    // Mirror case for a previous platform at x 0 or less: the new x is drawn
                    // between 1.5 and posSpawn2.
                    spawnposition = new Vector2(UnityEngine.Random.Range(1.5f, posSpawn2), (y));
                }
            }

            res = Instantiate(platform, spawnposition, Quaternion.identity);
            res.GetComponent<JPlatform>().jumpForce = this.jumpForce;
            res.GetComponent<JPlatform>().setType(platform_type);
            // SuperFragile platforms are not recorded, so the gap and the vertical rule keep
            // measuring from the last sturdier platform.
            if (platform_type != JumperEnums.PlatformsTypes.SuperFragile)
            {
                this.previousPlatform = res;
                this.previousPlatformPosition = res.transform.position;
            }
            // At most one pickup per platform: a coin is tried only when no power-up was made.
            bool created = this.CreatePowerUp(res);
            if (!created)
            {
                created = this.CreateCoin(res);
            }


        }
        return res;
    }

    //controla la creación de plataformas 
    private GameObject CreatePlatformOfType(float y, JumperEnums.PlatformsTypes p_type)
    {
        // Fixed-type variant. It spawns only when y is beyond the maximum gap and does not record
        // its result as previousPlatform, and it expects previousPlatform to be set already.
        float platformXOffset = UnityEngine.Random.Range(-maxX, maxX);
        Vector2 spawnposition = new Vector2(platformXOffset, (y));
        GameObject res = null;


        if (y - previousPlatformPosition.y > previousPlatformMaxdistance)
        {

            if (this.previousPlatform.GetComponent<JPlatform>().getType() == JumperEnums.PlatformsTypes.Vertical)
            {
                float pos1 = this.previousPlatform.transform.position.x - 1f;
                float pos2 = this.previousPlatform.transform.position.x + 1f;
                float posSpawn1 = spawnposition.x - 1f;
                float posSpawn2 = spawnposition.x + 1f;

                if (pos2 < posSpawn1 || posSpawn2 < pos1)
                {
                }
                else if (this.previousPlatform.transform.position.x > 0)
                {
                    spawnposition = new Vector2(UnityEngine.Random.Range(-posSpawn2, -1.5f), (y));

                }
                else
                {
                    spawnposition = new Vector2(UnityEngine.Random.Range(1.5f, posSpawn2), (y));
                }
            }

            res = Instantiate(platform, spawnposition, Quaternion.identity);
            res.GetComponent<JPlatform>().jumpForce = this.jumpForce;
            res.GetComponent<JPlatform>().setType(p_type);

            bool created = this.CreatePowerUp(res);
            if (!created)
            {
                created = this.CreateCoin(res);
            }


        }
        return res;
    }

    //control de la creacion de power ups
    private bool CreatePowerUp(GameObject plataforma)
    {
        // Chance in percent, 10 when the key is missing. The power-up is placed 0.35 above the
        // platform with up to 0.2 of random x.
        int probPowerup = 10;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_prob") != null)
        {
            probPowerup = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_prob").value;
        }

        int num = UnityEngine.Random.Range(0, 100);
        if (num < probPowerup)
        {
            GameObject res = Instantiate(powerup, new Vector2(UnityEngine.Random.Range(plataforma.transform.position.x - 0.2f, plataforma.transform.position.x + 0.2f), (plataforma.transform.position.y + 0.35f)), Quaternion.identity);
            res.GetComponent<JPowerUp>().init(this.current_stage);
            // Parenting with worldPositionStays true keeps the spawn position while making the
            // pickup move and be destroyed with its platform.
            res.transform.SetParent(plataforma.transform, true);
            // Occupied stops a one-eye enemy from being placed on this platform later.
            plataforma.GetComponent<JPlatform>().occupied = true;
            return true;
        }
        else
        {
            return false;
        }

    }

    /// <summary>
    /// Rolls the enemy chance in percent, 10 by default. It returns whether the roll succeeded,
    /// even when InstantiateEnemy then places nothing.
    /// </summary>
    private bool CreateEnemy(GameObject plataforma = null)
    {
        if (plataforma != null)
        {
            // A null argument keeps the earlier platform, so for an empty slot a one-eye can land
            // on a lower platform.
            enemy_platform = plataforma;
        }
        int probEnemy = 10;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_monster_prob") != null)
        {
            probEnemy = DB.DAO.minigame_game_balance.getByid("mg_jumper_monster_prob").value;
        }

        int num = UnityEngine.Random.Range(0, 100);
        if (num < probEnemy)
        {
            Debug.Log("Creamos enemigo:" + num + " < prob:" + probEnemy);
            this.InstantiateEnemy(current_stage, enemy_platform);
            return true;
        }
        else
        {
            return false;
        }

    }

    // crear y aumentar probabilidades de aparición de enemigos
    private void InstantiateEnemy(JumperEnums.Stages stage, GameObject plataforma)
    {
        // Picks one-eye, robot or black hole by the stage weights. A one-eye sits on the given
        // platform; the other two float at a random x, 10 to 15 units above the higher of the last
        // enemy and the player.
        int probOne = DB.DAO.minigame_jumper.getProbEnemybyStage(stage, JumperEnums.Enemytype.oneeye);
        int probRobot = DB.DAO.minigame_jumper.getProbEnemybyStage(stage, JumperEnums.Enemytype.robot);
        int probBlackHole = DB.DAO.minigame_jumper.getProbEnemybyStage(stage, JumperEnums.Enemytype.blackhole);

        //seleccionamos entre last y current la mas alta
        float currentEnemyDistance = Mathf.Max(this.previousEnemy.y, this.currentDistance);

        GameObject res = null;
        int sum = probOne + probRobot + probBlackHole;

        // All weights zero means this stage has no enemies yet.
        if (sum <= 0)
        {
            //no creamos enemigo todavia
            return;
        }

        int num = UnityEngine.Random.Range(0, sum);
        if (num < probOne)
        {
            // A one-eye is placed only on a platform with no enemy and no pickup. Otherwise the
            // pick yields nothing and previousEnemy stays unchanged.
            if (plataforma != null && plataforma.GetComponent<JPlatform>() != null && !plataforma.GetComponent<JPlatform>().enemy && !plataforma.GetComponent<JPlatform>().occupied)
            {
                res = Instantiate(oneeye_prefab, new Vector2(UnityEngine.Random.Range(plataforma.transform.position.x - 0.2f, plataforma.transform.position.x + 0.2f), (plataforma.transform.position.y + 0.55f)), Quaternion.identity);
                res.transform.SetParent(plataforma.transform, true);
                res.GetComponent<JEnemy>().setType(JumperEnums.Enemytype.oneeye);
                plataforma.GetComponent<JPlatform>().enemy = true;
            }


        }
        else if (num < probOne + probRobot)
        {
            // Example: the last enemy at y 30 and the player at 22 give a base of 30, so the robot
            // appears between 40 and 45.
            res = Instantiate(robot_prefab, new Vector2(UnityEngine.Random.Range(-maxX, maxX), UnityEngine.Random.Range(currentEnemyDistance + 10f, currentEnemyDistance + 15f)), Quaternion.identity);
            res.GetComponent<JEnemy>().setType(JumperEnums.Enemytype.robot);

        }
        else
        {
            res = Instantiate(blackhole_prefab, new Vector2(UnityEngine.Random.Range(-maxX, maxX), UnityEngine.Random.Range(currentEnemyDistance + 10f, currentEnemyDistance + 15f)), Quaternion.identity);
            res.GetComponent<JEnemy>().setType(JumperEnums.Enemytype.blackhole);
        }
        if (res != null)
        {
            this.previousEnemy = res.transform.position;
        }
    }

    /// <summary>
    /// Same roll as CreatePowerUp but with the coin chance, and the coin is placed higher, at +0.6.
    /// </summary>
    private bool CreateCoin(GameObject plataforma)
    {
        int probCoin = 10;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_coin_prob") != null)
        {
            probCoin = DB.DAO.minigame_game_balance.getByid("mg_jumper_coin_prob").value;
        }

        int num = UnityEngine.Random.Range(0, 100);
        if (num < probCoin)
        {
            GameObject res = Instantiate(coin, new Vector2(UnityEngine.Random.Range(plataforma.transform.position.x - 0.2f, plataforma.transform.position.x + 0.2f), (plataforma.transform.position.y + 0.6f)), Quaternion.identity);
            res.transform.SetParent(plataforma.transform, true);
            plataforma.GetComponent<JPlatform>().occupied = true;
            return true;
        }
        else
        {
            return false;
        }

    }

    public void PlayButtonClick()
    {
        // Record distance from the stored scores. The marker appears only when a record exists, at
        // the right edge and at that height.
        int record = DAO.jumper_score.getMaxDistance();
        if (record > 0)
        {
            if (milestone != null)
            {
                // Removes the marker of an earlier run so restarts do not stack markers.
                Destroy(milestone);
            }
            milestone = Instantiate(milestones, new Vector3(maxX, record, c.nearClipPlane), Quaternion.identity);
            milestone.GetComponentInChildren<TextMesh>().text = record.ToString();
        }

        // restart calls this too, so this is the one entry into Playing for the first start,
        // continue and replay.
        GameState = JumperEnums.GameState.Playing;
        startB.gameObject.SetActive(false);
        scorePanel.SetActive(false);
        continuePanel.SetActive(false);
        if (StartplatformNormal != null)
        {
            // The start platform launches with twice the normal force.
            StartplatformNormal.GetComponent<JPlatform>().jumpForce = jumpForce * 2f;
        }
        Rigidbody2D rb2d = player.GetComponent<Rigidbody2D>();
        // Gravity and the player's collider are switched on here as play begins.
        rb2d.gravityScale = 1;
        player.GetComponent<BoxCollider2D>().enabled = true;  //accedemos al componente boxcollider del object player y le ponemos activo

        gameOverPanel.SetActive(false);
        if (SoundManager.instance != null)
        {
            SoundManager.playSound("Start");
        }

    }

    public void CloseButtonTutorial()
    {
        Popup.gameObject.SetActive(false);
        this.continuePanel.SetActive(false);
        this.gameOverPanel.SetActive(false);
        this.scorePanel.SetActive(false);
    }

    /// <summary>
    /// Hides every panel, shows the loading overlay and leaves for the House1 scene after a short
    /// wait.
    /// </summary>
    public void CloseButtonClick()
    {
        Popup.gameObject.SetActive(false);
        this.continuePanel.SetActive(false);
        this.gameOverPanel.SetActive(false);
        this.scorePanel.SetActive(false);
        GameMode_Base.Get().ShowSceneLoading();
        // Started by name, so the string must match the SceneLoad method.
        StartCoroutine("SceneLoad");

    }

    IEnumerator SceneLoad()
    {
        // Waits half a second of scaled time before switching scenes.
        yield return new WaitForSeconds(0.5f);
        SceneManager.LoadScene("House1");

    }

    public void DoubleButtonClick()
    {
        // Captured by the callback so the money is doubled only once, even if the reward callback
        // fires more than once.
        bool done = false;
        if (AdVideoManager.isAwardedVideoAvailable("jumper"))
        {

            AdVideoManager.ShowAwardedVideo("jumper", (string name, int n) =>
            {
                if (!done)
                {
                    done = true;
                    // sendRewardToServer reports SoftMoney minus LastMoney. So if an earlier
                    // report set LastMoney to 40, doubling 40 to 80 reports only the extra 40.
                    SoftMoney = SoftMoney * 2;
                    this.sendRewardToServer();
                    finalMoneyText.text = LocaleManager.formatNumber(SoftMoney);
                    doubleButton.gameObject.SetActive(false);
                }
            });
        }
    }



    /// <summary>
    /// Shows the final score and money and offers doubling when there is money. When the
    /// character's fatigue is below the threshold (15 by default), it swaps the panel for a video
    /// offer, or leaves the scene when no video is available.
    /// </summary>
    public void ActivateScorePanel()
    {
        continuePanel.SetActive(false);
        scorePanel.GetComponent<JScore>().init(Score.ToString(), SoftMoney.ToString());
        scorePanel.SetActive(true);

        // Counts already reported money too, so the button still appears after LastMoney has
        // absorbed all of SoftMoney.
        if (this.SoftMoney + this.LastMoney != 0)
        {
            doubleButton.gameObject.SetActive(true);
        }
        else
        {
            doubleButton.gameObject.SetActive(false);
        }
        int value = 15;
        if (DB.DAO.game_balance.getByid("gb_minigame_sleep") != null)
        {
            value = DB.DAO.game_balance.getByid("gb_minigame_sleep").value;
        }
        if (DB.DAO.characters.currentChar != null && DAO.characters.currentChar.fatigue < value)
        {
            if (AdVideoManager.isAwardedVideoAvailable("jumper"))
            {
                // viewVideo is handed to the popup as its action, in mode 1, where Awake's
                // first-run tutorial uses mode 0.
                Popup.GetComponent<JTutorial>().init(viewVideo, 1);
                Debug.Log("desactivamos los panees de cntu¡inuar y gameover");
                Popup.gameObject.SetActive(true);
                this.continuePanel.SetActive(false);
                this.gameOverPanel.SetActive(false);
                this.scorePanel.SetActive(false);
            }
            else
            {
                CloseButtonClick();
            }
        }


    }




    /// <summary>
    /// Acts only while a life is left: the rewarded video's callback spends a life and restarts at
    /// the current height. With no video available the scene is left; with no lives nothing
    /// happens.
    /// </summary>
    public void ContinueButtonClick()
    {
        //desactivo boton, activo el anuncio y tengo que resetear el jugador para que se pueda mover

        if (lifes > 0)
        {
            if (AdVideoManager.isAwardedVideoAvailable("jumper"))
            {
                AdVideoManager.ShowAwardedVideo("jumper", (string name, int n) =>
                {
                    this.continuePanel.SetActive(false);
                    this.lifes--;
                    this.restart();
                });
            }
            else
            {
                CloseButtonClick();
            }
        }
    }

    //reseteamos el juego con los valores que corresponden para ser la otra vez
    private void restart()
    {
        // Puts the player back at currentDistance above a full-width row of restart platforms 4
        // units lower. It also resets animation, camera and backgrounds, grants a shield, and
        // re-enters play through PlayButtonClick.
        LeanTween.cancelAll();
        player.gameObject.transform.rotation = Quaternion.identity;
        player.gameObject.transform.position = new Vector3(0f, this.currentDistance, 0f);
        player.gameObject.GetComponent<Animator>().SetBool("Jumping", false);
        player.gameObject.GetComponent<Animator>().SetBool("Rocket", false);
        player.gameObject.GetComponent<Animator>().ResetTrigger("Die");
        player.gameObject.GetComponent<Animator>().Play("Idle");

        Camera c = Camera.main;
        // This local maxX is the raw screen edge, without the field's half-width subtraction, so
        // the row spans the whole width.
        float maxX = c.ScreenToWorldPoint(new Vector3(Screen.width, 0, c.nearClipPlane)).x;
        float minX = -maxX;
        // Platform width from the two collider ends times the scale. points[1] must lie right of
        // points[0] so the loop step is positive.
        float platformXSize = (-Restartplatform.GetComponent<EdgeCollider2D>().points[0].x + Restartplatform.GetComponent<EdgeCollider2D>().points[1].x) * Restartplatform.transform.localScale.x;
        // Example: a screen half-width of 2.8 and a width of 1.2 give platforms at x -2.8, -1.6,
        // -0.4, 0.8 and 2.0.
        for (float i = minX; i < maxX; i += platformXSize)
        {
            GameObject restartPlatformCopy = Instantiate(Restartplatform, new Vector3(i, this.currentDistance - 4, 0f), Quaternion.identity);
            restartPlatformCopy.GetComponent<JPlatform>().jumpForce = jumpForce;
            restartPlatformCopy.GetComponent<JPlatform>().setType(JumperEnums.PlatformsTypes.Common);
        }
        // The camera is recentred at x 0 on the player's height.
        Camera.main.transform.position = new Vector3(0, this.currentDistance, -10);
        int value = 1;
        if (DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shield_duration") != null)
        {
            value = DB.DAO.minigame_game_balance.getByid("mg_jumper_powerup_shield_duration").value;
        }
        // Grants the shield power-up for the configured duration, 1 when the key is missing.
        player.setPowerUp(JumperEnums.PowerUp.shield, 0, value);

        PlayButtonClick();

        // Background pieces and the follower's last position go back to fixed local offsets to
        // match the camera jump above.
        if (Camera.main.GetComponent<JCameraFollow>() != null)
        {
            GameObject bg2 = Camera.main.GetComponent<JCameraFollow>().bg2;
            bg2.transform.localPosition = new Vector3(0, 0, 10);

            GameObject bgg = Camera.main.GetComponent<JCameraFollow>().bgg;
            GameObject bgg2 = Camera.main.GetComponent<JCameraFollow>().bgg2;
            bgg.transform.localPosition = new Vector3(0, 28, 10);
            bgg2.transform.localPosition = new Vector3(0, 0, 10);
            Camera.main.GetComponent<JCameraFollow>().lastposition = new Vector3(0, 0, 10);
        }
        this.coinstext.text = LocaleManager.formatNumber(SoftMoney);
        continuePanel.SetActive(false);
        gameOverPanel.SetActive(false);
    }

    /// <summary>
    /// Same fatigue gate as ActivateScorePanel. When no character is set, or its fatigue is at or
    /// above the threshold, fatigue changes by -15 and a new run starts.
    /// </summary>
    public void ReplayButtonClick()
    {

        int value = 15;
        if (DB.DAO.game_balance.getByid("gb_minigame_sleep") != null)
        {
            value = DB.DAO.game_balance.getByid("gb_minigame_sleep").value;
        }
        if (DB.DAO.characters.currentChar != null && DAO.characters.currentChar.fatigue < value)
        {
            if (AdVideoManager.isAwardedVideoAvailable("jumper"))
            {
                Popup.GetComponent<JTutorial>().init(viewVideo, 1);
                Debug.Log("desactivamos los panees de cntu¡inuar y gameover");
                Popup.gameObject.SetActive(true);
                this.continuePanel.SetActive(false);
                this.gameOverPanel.SetActive(false);
                this.scorePanel.SetActive(false);
            }
            else
            {
                CloseButtonClick();
            }
        }
        else
        {


            if (DAO.characters.currentChar != null)
            {
                GameMode_Base.Get().PlayerStatus.modFatigue(DAO.characters.currentChar, -15f);
            }
            Popup.gameObject.SetActive(false);
            continuePanel.SetActive(false);
            gameOverPanel.SetActive(false);
            this.scorePanel.SetActive(false);
            this.rplay();
        }
    }

    /// <summary>
    /// After the rewarded video, fatigue changes by +100 and a new run starts, without the -15 of
    /// ReplayButtonClick.
    /// </summary>
    private void viewVideo()
    {
        AdVideoManager.ShowAwardedVideo("jumper", (string name, int n) =>
        {
            GameMode_Base.Get().PlayerStatus.modFatigue(DAO.characters.currentChar, 100f);
            Popup.gameObject.SetActive(false);
            continuePanel.SetActive(false);
            gameOverPanel.SetActive(false);
            this.rplay();
        });
    }
    /// <summary>
    /// Resets every per-run value to its start; restart then places the player at height 0 with
    /// restart platforms at -4.
    /// </summary>
    private void rplay()
    {
        lifes = 1;

        // Zeroing currentDistance before restart is what moves the player and camera back to the
        // bottom.
        currentDistance = 0f;
        Score = 0f;
        Bonus = 0;
        LastMoney = 0;
        SoftMoney = 0;
        current_stage = JumperEnums.Stages.Noob;
        previousPlatformPosition = new Vector2(0f, 0f);
        // Slots are filled again from 0, matching the reset height.
        computedPlatformdistance = 0f;
        previousEnemy = new Vector2(0f, 0f);

        this.restart();
        Tracker.trackEvent("KPI", "JumperGame", "replay", 1f);
    }

    /// <summary>
    /// Reports only what is new since the last report: money is SoftMoney minus LastMoney, and
    /// kills and power-ups are counted from lists that are cleared afterwards.
    /// </summary>
    public void sendRewardToServer()
    {
        //enviamos recompensa a sql local
        if (DAO.accounts.userAccount != null) //registro local
        {

            //calculamos money totales - total ultimo enviado

            DAO.accounts.addSoftCurrency(SoftMoney - LastMoney, TubiEnums.CurrencyItemType.minigame, "Minigame", true);

        }

        //enviamos valores al server
        if (ServerController._instance != null)//registro online
        {

            // The same totals fill a local Cjumper_score record, saved through DAO, and a
            // ServerJumper request.
            Cjumper_score js = new Cjumper_score();

            js.account_id = DAO.accounts.userAccount.id;
            js.character_id = DAO.characters.currentChar.id;
            // FindAll(...).Count gives the number of entries of one type.
            js.oneeyekilled = enemies.FindAll(e => e == JumperEnums.Enemytype.oneeye).Count;
            js.robotkilled = enemies.FindAll(e => e == JumperEnums.Enemytype.robot).Count;
            js.money = this.SoftMoney - LastMoney;
            js.spring = powerups.FindAll(pw => pw == JumperEnums.PowerUp.spring).Count;
            js.rocket = powerups.FindAll(pw => pw == JumperEnums.PowerUp.rocket).Count;
            js.shoes = powerups.FindAll(pw => pw == JumperEnums.PowerUp.shoes).Count;
            js.shield = powerups.FindAll(pw => pw == JumperEnums.PowerUp.shield).Count;
            js.score = (int)this.Score;
            js.distance = (int)this.currentDistance;


            DAO.jumper_score.save(js);

            ServerJumper jumperRequest = new ServerJumper();

            jumperRequest.acc = (int)TubiEnums.ServerRequests.Jumper;
            jumperRequest.character_id = DAO.characters.currentChar.id;
            jumperRequest.oneeyekilled = enemies.FindAll(e => e == JumperEnums.Enemytype.oneeye).Count;
            jumperRequest.robotkilled = enemies.FindAll(e => e == JumperEnums.Enemytype.robot).Count;
            jumperRequest.money = this.SoftMoney - LastMoney;
            jumperRequest.spring = powerups.FindAll(pw => pw == JumperEnums.PowerUp.spring).Count;
            jumperRequest.rocket = powerups.FindAll(pw => pw == JumperEnums.PowerUp.rocket).Count;
            jumperRequest.shoes = powerups.FindAll(pw => pw == JumperEnums.PowerUp.shoes).Count;
            jumperRequest.shield = powerups.FindAll(pw => pw == JumperEnums.PowerUp.shield).Count;
            jumperRequest.score = (int)Score;
            jumperRequest.distance = (int)currentDistance;
            // Set only after both records are filled and before the async send, so a later call
            // reports only money earned since.
            this.LastMoney = SoftMoney;
            enemies.Clear();
            powerups.Clear();
            enemies = new List<JumperEnums.Enemytype>();
            powerups = new List<JumperEnums.PowerUp>();
            GameMode_Base.Get().ActionManager.SendToServerAsync(jumperRequest);
           
        }
    }

}
