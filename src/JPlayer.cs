/*
 * Drives the player character. Tilt input, or the horizontal axis as a fallback, sets horizontal
 * velocity on each physics step and wraps the body across screen edges, while platforms call Jump
 * to set the bounce velocity. Power-ups (shield, rocket, shoes) are kept as a type, a step count
 * and a time. setPowerUp resets the visuals and HUD icons, and checkPowerUp runs every frame to
 * count time down, push the rocket upward and clear timed power-ups when they expire. Die switches
 * the shared game state to Dead, which stops the movement here and the platform effects, and
 * ShowPopups then steps through the game-over, score and continue panels.
 */
using System.Collections;
using UnityEngine;
using TMPro;

[RequireComponent (typeof (Rigidbody2D))]
public class JPlayer : MonoBehaviour {

  /// <summary>
  /// Assigned in Start. RequireComponent ensures the body exists.
  /// </summary>
  public Rigidbody2D rb;
  [SerializeField]
  JumperEnums.PowerUp powerUp;
  /// <summary>
  /// Shoe bounces left, decremented by platforms. remaintime is the seconds left for the rocket or
  /// shield, counted down in checkPowerUp.
  /// </summary>
  public int remainsteps;
  public float remaintime;
  public GameObject portrait;
  public GameObject Shield;
  public GameObject Rocket;
  public bool jumping;
  /// <summary>
  /// Latch that lets the rocket countdown sound play only once. setPowerUp clears it.
  /// </summary>
  bool remaintimeb;
  /// <summary>
  /// While true, Die leaves the player alive.
  /// </summary>
  public bool inmortal;
  public GameObject PSJump;
  float movement;
  public LTDescr leant;
  Camera c;
  float maxX;
  public float movementSpeed = 10f;
  /// <summary>
  /// Tilt multiplier, default 2, which can be overridden from the game balance table in Start.
  /// </summary>
  int calibration = 2;

  private void Awake () {
    Camera c = Camera.main;
  }
  void Start () {

    rb = GetComponent<Rigidbody2D> ();
    powerUp = JumperEnums.PowerUp.none;
    if(DB.DAO.characters.currentChar!=null && DB.DAO.youtuber_list.GetCharacterPortrait(DB.DAO.characters.currentChar.youtubers_list_id,(TubiEnums.CharStage)DB.DAO.characters.currentChar.stage)!=null){
      portrait.GetComponent<SpriteRenderer>().sprite=DB.DAO.youtuber_list.GetCharacterPortrait(DB.DAO.characters.currentChar.youtubers_list_id,(TubiEnums.CharStage)DB.DAO.characters.currentChar.stage);
      // Let's assume spriteRenderer refers to the target SpriteRenderer
      SpriteRenderer spriteRenderer = portrait.GetComponent<SpriteRenderer>();

      // Calculate the distance between the sprite renderer's center and the center of the sprite itself.
      Vector3 offset = portrait.transform.position - spriteRenderer.bounds.center;

      // Change its position if the offset is not equal to zero.
      if (offset != Vector3.zero)
      {
          portrait.transform.position = new Vector3(portrait.transform.position.x + offset.x,portrait.transform.position.y + offset.y, portrait.transform.position.z);

      }
    }

    Camera c = Camera.main;
    // World x of the right screen edge. FixedUpdate wraps the body at plus or minus this value.
    maxX = c.ScreenToWorldPoint (new Vector3 (Screen.width, 0, c.nearClipPlane)).x;
    if (DB.DAO.minigame_game_balance.getByid ("mg_jumper_main_accel_response") != null){
      calibration = DB.DAO.minigame_game_balance.getByid ("mg_jumper_main_accel_response").value;
    }
  }

  void Update () {
    // For example, calibration 2, tilt 0.25 and speed 10 give a horizontal speed of 5.
    movement = calibration * (Input.acceleration.x) * movementSpeed;
    // An exact zero, as when there is no tilt reading, falls back to keyboard or axis input.
    if (movement == 0) movement = Input.GetAxis ("Horizontal") * movementSpeed;
    checkPowerUp ();
  }

  void FixedUpdate () {
    if(JGameController.instance.GameState == JumperEnums.GameState.Playing){
      //si hay que colocar el personaje en otra parte de la pantalla
      if (rb.position.x > maxX) {
        rb.position = new Vector2 (-maxX, rb.position.y);
      } else if (rb.position.x < -maxX) {
        rb.position = new Vector2 (maxX, rb.position.y);
      }

      //setting velocity
      var velu = rb.velocity;
      velu.x = movement;
      rb.velocity = velu;
    }
  }
  public JumperEnums.PowerUp getPowerUp () {
    return powerUp;
  }
  /// <summary>
  /// Hides every power-up visual and icon first, then shows only those for the new power-up, so
  /// passing none clears the HUD.
  /// </summary>
  public void setPowerUp (JumperEnums.PowerUp _powerUp, int steps, float time) {
    remaintimeb = false;
    powerUp = _powerUp;
    remainsteps = steps;
    remaintime = time;
    GetComponent<Animator> ().SetBool ("Rocket", false);
    Rocket.SetActive (false);
    Shield.SetActive (false);
    JGameController.instance.powerup_icons[0].SetActive (false);
    JGameController.instance.powerup_icons[1].SetActive (false);
    JGameController.instance.powerup_icons[2].SetActive (false);
    if (powerUp == JumperEnums.PowerUp.shield){
      Shield.SetActive (true);
      JGameController.instance.powerup_icons[0].SetActive (true);
      JGameController.instance.powerup_icons_text[0].text = LocaleManager.formatHoursTimeLeft (remaintime).Substring (3);
    }
    if (powerUp == JumperEnums.PowerUp.rocket){
      if(SoundManager.instance!=null){
        SoundManager.playSound ("rocket");
      }
      GetComponent<Animator> ().SetBool ("Rocket", true);
      Rocket.SetActive (true);
      JGameController.instance.powerup_icons[1].SetActive (true);
      JGameController.instance.powerup_icons_text[1].text = LocaleManager.formatHoursTimeLeft (remaintime).Substring (3);
    }
    if (powerUp == JumperEnums.PowerUp.shoes){
      JGameController.instance.powerup_icons[2].SetActive (true);
      JGameController.instance.powerup_icons_text[2].text = remainsteps.ToString ();
    }
  }
  void checkPowerUp () {
    if (remaintime > 0) {
      remaintime -= Time.deltaTime;
      switch (powerUp) {
        case JumperEnums.PowerUp.rocket:
          // While the rocket is active, vertical velocity is forced every frame to 10 or a balance
          // value, overriding gravity and bounces.
          var vel = rb.velocity;
          vel.y = 10f;
          if (DB.DAO.minigame_game_balance.getByid ("mg_jumper_powerup_rocket_velocity") != null){
            vel.y = DB.DAO.minigame_game_balance.getByid ("mg_jumper_powerup_rocket_velocity").value;
          }
          rb.velocity = vel;
          // Plays the countdown once, when less than 1.5 seconds remain.
          if (remaintime < 1.5f && !remaintimeb) {
            remaintimeb = true;
            if(SoundManager.instance!=null){
              SoundManager.playSound ("CountDown");
            }
          }
          JGameController.instance.powerup_icons_text[1].text = LocaleManager.formatHoursTimeLeft (remaintime).Substring (3);
          break;
        case JumperEnums.PowerUp.shield:
          JGameController.instance.powerup_icons_text[0].text = LocaleManager.formatHoursTimeLeft (remaintime).Substring (3);
          break;
        case JumperEnums.PowerUp.shoes:
          JGameController.instance.powerup_icons_text[2].text = remainsteps.ToString ();
          break;
      }
    } else {
      switch (powerUp) {
        case JumperEnums.PowerUp.rocket:
          setPowerUp (JumperEnums.PowerUp.none, 0, 0);
          GetComponent<Animator> ().SetBool ("Rocket", false);
          Rocket.SetActive (false);
          break;
        case JumperEnums.PowerUp.shield:
          setPowerUp (JumperEnums.PowerUp.none, 0, 0);
          Shield.SetActive (false);
          break;
      }
      JGameController.instance.powerup_icons[1].SetActive (false);
      JGameController.instance.powerup_icons[0].SetActive (false);
    }
    // The shoes icon hides whenever no steps remain.
    if (remainsteps == 0) {
      JGameController.instance.powerup_icons[2].SetActive (false);
    }
  }
  /// <summary>
  /// Starts a new FallJump coroutine that follows the animation phases of this bounce.
  /// </summary>
  public void Jump (Vector2 velocity) {
    JGameController.instance.powerup_icons_text[2].text = remainsteps.ToString ();
    PSJump.SetActive (true);
    GetComponent<Animator> ().SetBool ("Jumping", true);
    GetComponent<Animator> ().SetBool ("JumpingTop", false);
    rb.velocity = velocity;
    StartCoroutine ("FallJump");
    jumping = true;
  }
  /// <summary>
  /// Waits until upward speed drops below 1 to show the top pose, then until the body starts
  /// falling to show the descent and clear jumping.
  /// </summary>
  IEnumerator FallJump () {
    while (rb.velocity.y >= 1) {
      yield return null;
    }
    GetComponent<Animator> ().SetBool ("JumpingTop", true);
    GetComponent<Animator> ().SetBool ("JumpingDown", false);
    while (rb.velocity.y >= 0) {
      yield return null;
    }
    GetComponent<Animator> ().SetBool ("JumpingDown", true);
    GetComponent<Animator> ().SetBool ("JumpingTop", false);
    GetComponent<Animator> ().SetBool ("Jumping", false);
    PSJump.SetActive (false);
    jumping = false;
  }
  public bool GetDead () {

    return JGameController.instance.GameState == JumperEnums.GameState.Dead;
  }

  /// <summary>
  /// Only a Playing, non-immortal player can die. The Dead state also halts the wrap and input
  /// velocity in FixedUpdate.
  /// </summary>
  public void Die () {
    if (JGameController.instance.GameState == JumperEnums.GameState.Playing) {
      //stop the player
      if (!inmortal) {
        JGameController.instance.GameState = JumperEnums.GameState.Dead;
        JGameController.instance.sendRewardToServer();
        if(SoundManager.instance!=null){
          SoundManager.playSound ("Dead");
        }
        var vel = Vector2.zero;
        vel.y = 0;
        rb.velocity = vel;
        rb.gravityScale = 0;
        GetComponent<Animator> ().SetTrigger ("Die");
        GetComponent<BoxCollider2D> ().enabled = false;
        // Spins the player endlessly. The tween handle is kept in leant.
        leant = LeanTween.rotateAround (gameObject, Vector3.forward, 360f, 2.5f).setLoopClamp ();
        StartCoroutine ("ShowPopups");
      }
    }
  }
  IEnumerator ShowPopups () {
    JGameController.instance.gameOverPanel.SetActive (true);
    // The wait is the length of the panel's current state on layer 0 plus 1 second.
    yield return new WaitForSeconds (JGameController.instance.gameOverPanel.GetComponent<Animator> ().GetCurrentAnimatorStateInfo (0).length + 1f);
    JGameController.instance.scorePanel.gameObject.GetComponent<JScore> ().init (JGameController.instance.Score.ToString (), JGameController.instance.SoftMoney.ToString());
    JGameController.instance.scorePanel.gameObject.SetActive (true);

    JGameController.instance.doubleButton.gameObject.SetActive (true);
    // The double-reward button stays visible only when the current plus last money is non-zero.
    if(JGameController.instance.SoftMoney + JGameController.instance.LastMoney != 0){
      JGameController.instance.doubleButton.gameObject.SetActive (true);
    }else{
      JGameController.instance.doubleButton.gameObject.SetActive (false);
    }

    // When a rewarded video is available and lives remain, the continue panel replaces the score
    // panel.
    if (AdVideoManager.isAwardedVideoAvailable ("jumper") && JGameController.instance.lifes>0) {
      JGameController.instance.scorePanel.gameObject.SetActive (false);
      JGameController.instance.continuePanel.gameObject.SetActive (true);
    }
    // if can't play anymore close the window
    int sleep = 15;
    if (DB.DAO.game_balance.getByid ("gb_minigame_sleep") != null){
      sleep = DB.DAO.game_balance.getByid ("gb_minigame_sleep").value;
    }
    // When the character's fatigue is below the sleep threshold (default 15) and no video is
    // available, the continue button is hidden and the game closes.
    if(DB.DAO.characters.currentChar !=null && DB.DAO.characters.currentChar.fatigue<sleep){
      Debug.Log("Tengo sueño!!");
      if (!AdVideoManager.isAwardedVideoAvailable ("jumper")) {
        JGameController.instance.continueButton.gameObject.SetActive (false);
        JGameController.instance.CloseButtonClick ();
      }
    }
  }
}
