/*
 * Runs the platforms of a vertical jumping game. setType stores a platform's type and picks its
 * sprite, and for moving types it starts an endless LeanTween back-and-forth in which each
 * completion callback queues the next leg. A collision with a zero or negative relative vertical
 * velocity, while the game is not Dead, runs the type's effect: bouncing the player through
 * applyJumpForce, fading the platform, or swapping it for a broken one. Update destroys platforms
 * the player has left far below and fades every platform once the shared game state turns Dead.
 * Fade ends by destroying the object, so the type and movement state last only as long as the
 * platform.
 */
using System.Collections;
using UnityEngine;
using TMPro;
public class JPlatform : MonoBehaviour {

  public bool occupied = false;
  public bool jumped = false;
  public Sprite[] platformCommonImage;
  public Sprite[] platformFragileImage;
  public Sprite[] platformSuperFragileImage;
  public Sprite[] platformMoveImage;
  public GameObject BrokenPlatform;
  public float jumpForce = 10f;
  /// <summary>
  /// Platforms left at None have no effect when something lands on them.
  /// </summary>
  [SerializeField]
  JumperEnums.PlatformsTypes type = JumperEnums.PlatformsTypes.None;

  public bool enemy = false;
  /// <summary>
  /// World-space height of the camera view, set in Start and used as the unit for the despawn
  /// distance in Update.
  /// </summary>
  float distance;
  float maxY;
  /// <summary>
  /// Set as soon as a fade begins, so Update does not start a second Fade coroutine after death.
  /// quick makes Fade use shorter steps.
  /// </summary>
  bool gonabedestroy;
  bool quick;
  Camera c;
  void Start () {
    c = Camera.main;

    // The bottom and top screen edges are converted to world y. For example, -5 and 5 give a
    // distance of 10, so platforms more than 15 units from the player are removed.
    float minY = c.ScreenToWorldPoint (new Vector3 (0, 0, c.nearClipPlane)).y;
    maxY = c.ScreenToWorldPoint (new Vector3 (0, Screen.height, c.nearClipPlane)).y;

    // Camera view size
    distance = Mathf.Abs (maxY - minY);
  }

  void OnDestroy () {
  }

  void OnCollisionEnter2D (Collision2D collision) {
    // Contacts with a positive relative vertical velocity are ignored, and after death no platform
    // reacts.
    if(collision.relativeVelocity.y <= 0 && JGameController.instance.GameState != JumperEnums.GameState.Dead){
      Debug.Log("collision.relativeVelocity.y:" + collision.relativeVelocity.y);
      // Colliders without a Rigidbody2D are skipped. applyJumpForce also requires a JPlayer on the
      // body.
      var rb = collision.collider.GetComponent<Rigidbody2D> ();
      if (rb != null) {
        switch (type){
          case JumperEnums.PlatformsTypes.None:
            break;

          case JumperEnums.PlatformsTypes.Common:
            NormalPlatformEffect (rb);
            break;

          case JumperEnums.PlatformsTypes.Fragile:
            FragilePlatformEffect (rb);
            break;

          case JumperEnums.PlatformsTypes.SuperFragile:
            UltraFragileNormalPlatformEffect (rb);
            break;
          case JumperEnums.PlatformsTypes.Horizontal:
            MovingHPlatformEffect (rb);
            break;
          case JumperEnums.PlatformsTypes.Vertical:
            MovingVPlatformEffect (rb);
            break;
        }
      }
    }
  }

  /// <summary>
  /// Same dispatch as OnCollisionEnter2D, repeated on every physics step while contact lasts, so a
  /// body resting on the platform keeps getting bounced.
  /// </summary>
  void OnCollisionStay2D (Collision2D collision) {
    if(collision.relativeVelocity.y <= 0 && JGameController.instance.GameState != JumperEnums.GameState.Dead){
      Debug.Log("collision.relativeVelocity.y:" + collision.relativeVelocity.y);
      var rb = collision.collider.GetComponent<Rigidbody2D> ();
      if (rb != null) {
        switch (type){
          case JumperEnums.PlatformsTypes.None:
            break;

          case JumperEnums.PlatformsTypes.Common:
            NormalPlatformEffect (rb);
            break;

          case JumperEnums.PlatformsTypes.Fragile:
            FragilePlatformEffect (rb);
            break;

          case JumperEnums.PlatformsTypes.SuperFragile:
            UltraFragileNormalPlatformEffect (rb);
            break;
          case JumperEnums.PlatformsTypes.Horizontal:
            MovingHPlatformEffect (rb);
            break;
          case JumperEnums.PlatformsTypes.Vertical:
            MovingVPlatformEffect (rb);
            break;
        }
      }
    }
  }

  /// <summary>
  /// Replaces only the vertical velocity. With shoes and steps left, it uses jumpForce times a
  /// balance multiplier (default 2, so 10 becomes 20) and spends one step, and the power-up is
  /// cleared when the steps reach 0. Otherwise it uses plain jumpForce.
  /// </summary>
  void applyJumpForce (Rigidbody2D rb) {
    if (rb.gameObject.GetComponent<JPlayer> () != null) {
      if (rb.gameObject.GetComponent<JPlayer> ().getPowerUp () == JumperEnums.PowerUp.shoes && rb.gameObject.GetComponent<JPlayer> ().remainsteps > 0) {

        //get velocity
        var vel = rb.velocity;
        int pw_multiply = 2;
        if (DB.DAO.minigame_game_balance.getByid ("mg_jumper_powerup_shoes_force") != null){
          pw_multiply = DB.DAO.minigame_game_balance.getByid ("mg_jumper_powerup_shoes_force").value;
        }
        vel.y = jumpForce * pw_multiply;
        //set with new y jump force
        rb.gameObject.GetComponent<JPlayer> ().Jump (vel);
        rb.gameObject.GetComponent<JPlayer> ().remainsteps--;
        if (rb.gameObject.GetComponent<JPlayer> ().remainsteps < 1) {
          rb.gameObject.GetComponent<JPlayer> ().setPowerUp (JumperEnums.PowerUp.none, 0, 0f);
        }
      // Keeps the shoes HUD counter in step with the decremented value.
      JGameController.instance.powerup_icons_text[2].text = rb.gameObject.GetComponent<JPlayer> ().remainsteps.ToString();
      } else {

        var vel = rb.velocity;
        vel.y = jumpForce;
        rb.gameObject.GetComponent<JPlayer> ().Jump (vel);
      }
    }
  }

  void NormalPlatformEffect (Rigidbody2D rb) {
    applyJumpForce (rb);
    if(SoundManager.instance != null){
      SoundManager.playSound ("Jump");
    }
  }
  /// <summary>
  /// Bounces once, then disables the edge collider so no further contacts happen, and fades out
  /// quickly before being destroyed.
  /// </summary>
  void FragilePlatformEffect (Rigidbody2D rb) {
    applyJumpForce (rb);
    //se destruye la plataforma
    gonabedestroy = true;
    quick = true;
    this.gameObject.GetComponent<EdgeCollider2D> ().enabled = false;
    StartCoroutine ("Fade");
    if(SoundManager.instance != null){
      SoundManager.playSound ("Jump");
    }
  }
  /// <summary>
  /// Gives no bounce. The platform is replaced by a BrokenPlatform instance at the same position
  /// and destroyed at once.
  /// </summary>
  void UltraFragileNormalPlatformEffect (Rigidbody2D rb) {
    //se instancia la plataforma
    GameObject brokenplatform = Instantiate (BrokenPlatform, transform.position, Quaternion.identity);
    Destroy (this.gameObject);
    if(SoundManager.instance != null){
      SoundManager.playSound ("Dead2");
    }
  }

  void MovingHPlatformEffect (Rigidbody2D rb) {
    applyJumpForce (rb);
    if(SoundManager.instance != null){
      SoundManager.playSound ("Jump");
    }
  }
  void MovingVPlatformEffect (Rigidbody2D rb) {
    applyJumpForce (rb);
    if(SoundManager.instance != null){
      SoundManager.playSound ("Jump");
    }
  }
  void Update () {


    var playerY = JGameController.instance.player.transform.position.y;


    //check ditance from player
    if (playerY > gameObject.transform.position.y && Vector2.Distance (JGameController.instance.player.transform.position, gameObject.transform.position) > 1.5f * distance) {
      Destroy (gameObject);

    }

    // On death, each platform still present starts a single slow fade.
    if (JGameController.instance.GameState == JumperEnums.GameState.Dead && !gonabedestroy) {
      gonabedestroy = true;
      StartCoroutine ("Fade");
    }

  }
  /// <summary>
  /// This can run before Start, which is why the camera is looked up here if it is still missing.
  /// </summary>
  public void setType (JumperEnums.PlatformsTypes _type) {
    type = _type;
    int ID = Random.Range (0, 1);
    switch (type){
      case JumperEnums.PlatformsTypes.None:
        break;

      case JumperEnums.PlatformsTypes.Common:
        this.GetComponent<SpriteRenderer> ().sprite = platformCommonImage[ID];
        break;

      case JumperEnums.PlatformsTypes.Fragile:
        this.GetComponent<SpriteRenderer> ().sprite = platformFragileImage[ID];
        break;

      case JumperEnums.PlatformsTypes.SuperFragile:
        this.GetComponent<SpriteRenderer> ().sprite = platformSuperFragileImage[ID];
        break;

      case JumperEnums.PlatformsTypes.Horizontal:

        float EOffset = 0;
        if (this.GetComponent<EdgeCollider2D> () != null) {
          // Horizontal extent of the collider's first point, scaled by the platform's x scale,
          // used to shift the tween targets inward.
          EOffset = Mathf.Abs (GetComponent<EdgeCollider2D> ().points[0].x) * transform.localScale.x;
        }
        this.GetComponent<SpriteRenderer> ().sprite = platformMoveImage[ID];
        if(c==null){
          c = Camera.main;
        }
        // Heads toward the world x of the screen's left edge (screen x 0) plus the offset over 3
        // seconds. MoveComplete1X then takes over.
        LeanTween.move (this.gameObject, new Vector2 (c.ScreenToWorldPoint (new Vector3 (0, Screen.width, c.nearClipPlane)).x + EOffset, this.gameObject.transform.position.y), 3).setOnComplete (MoveComplete1X);
        break;

      case JumperEnums.PlatformsTypes.Vertical:
        this.GetComponent<SpriteRenderer> ().sprite = platformMoveImage[ID];
        int pw_distance = 2;
        if (DB.DAO.minigame_game_balance.getByid ("mg_jumper_platform_vertical_distance") != null){
          pw_distance = DB.DAO.minigame_game_balance.getByid ("mg_jumper_platform_vertical_distance").value;
        }
        // Rises by the balance distance (default 2) over 1.5 seconds. MoveComplete1Y and
        // MoveComplete2Y then alternate down and up, re-reading the distance on each leg.
        LeanTween.move (this.gameObject, new Vector2 (this.gameObject.transform.position.x, this.gameObject.transform.position.y + pw_distance), 1.5f).setOnComplete (MoveComplete1Y);
        break;
    }
  }
  public JumperEnums.PlatformsTypes getType () {
    return type;
  }
  /// <summary>
  /// Unflips any enemy child's sprite, then tweens to the negated left-edge x. That point is the
  /// mirrored right-side target only when the view is centred on world x 0. Each leg takes 3
  /// seconds, so a full cycle takes 6 seconds.
  /// </summary>
  void MoveComplete1X () {
    if (this.enemy && this.GetComponentInChildren<JEnemy> ()) {
      JEnemy enemy = this.GetComponentInChildren<JEnemy> ();
      enemy.gameObject.GetComponentInChildren<SpriteRenderer> ().flipY = false;
    }
    float EOffset = 0;
    if (this.GetComponent<EdgeCollider2D> () != null) {
      EOffset = Mathf.Abs (GetComponent<EdgeCollider2D> ().points[0].x) * transform.localScale.x;
    }
    LeanTween.move (this.gameObject, new Vector2 (-c.ScreenToWorldPoint (new Vector3 (0, Screen.width, c.nearClipPlane)).x - EOffset, this.gameObject.transform.position.y), 3).setOnComplete (MoveComplete2X);
  }
  /// <summary>
  /// Flips any enemy child's sprite and returns to the left-side target, chaining back to
  /// MoveComplete1X.
  /// </summary>
  void MoveComplete2X () {
    if (this.enemy && this.GetComponentInChildren<JEnemy> ()) {
      JEnemy enemy = this.GetComponentInChildren<JEnemy> ();
      enemy.gameObject.GetComponentInChildren<SpriteRenderer> ().flipY = true;
    }
    float EOffset = 0;
    if (this.GetComponent<EdgeCollider2D> () != null) {
      EOffset = Mathf.Abs (GetComponent<EdgeCollider2D> ().points[0].x) * transform.localScale.x;
    }
    LeanTween.move (this.gameObject, new Vector2 (c.ScreenToWorldPoint (new Vector3 (0, Screen.width, c.nearClipPlane)).x + EOffset, this.gameObject.transform.position.y), 3).setOnComplete (MoveComplete1X);
  }
  void MoveComplete1Y () {
    int pw_distance = 2;
    if (DB.DAO.minigame_game_balance.getByid ("mg_jumper_platform_vertical_distance") != null){
      pw_distance = DB.DAO.minigame_game_balance.getByid ("mg_jumper_platform_vertical_distance").value;
    }
    LeanTween.move (this.gameObject, new Vector2 (this.gameObject.transform.position.x, this.gameObject.transform.position.y - pw_distance), 1.5f).setOnComplete (MoveComplete2Y);
  }
  void MoveComplete2Y () {
    int pw_distance = 2;
    if (DB.DAO.minigame_game_balance.getByid ("mg_jumper_platform_vertical_distance") != null){
      pw_distance = DB.DAO.minigame_game_balance.getByid ("mg_jumper_platform_vertical_distance").value;
    }
    LeanTween.move (this.gameObject, new Vector2 (this.gameObject.transform.position.x, this.gameObject.transform.position.y + pw_distance), 1.5f).setOnComplete (MoveComplete1Y);
  }
  /// <summary>
  /// Lowers alpha from 1 in steps of 0.1. Each step waits 0.02 s when quick (about 0.2 s in total)
  /// or 0.1 s otherwise (about 1.1 s), and the object is destroyed at the end.
  /// </summary>
  IEnumerator Fade () {
    for (float f = 1f; f >= 0; f -= 0.1f) {
      Color c = GetComponent<SpriteRenderer> ().color;
      c.a = f;
      GetComponent<SpriteRenderer> ().color = c;
      if (quick) {
        yield return new WaitForSeconds (0.02f);
      } else {
        yield return new WaitForSeconds (.1f);
      }
    }
    Destroy (gameObject);
  }
}
