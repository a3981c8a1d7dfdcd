using UnityEngine;

public class JParallax : MonoBehaviour {
  [SerializeField]
  public float scrollSpeed = 0;

  public Vector3 initPosition;
  public Vector3 endPosition;
  public float objSize;
  public Transform otherPlatform;
  float distance;
  bool already_repeated;
  private Camera main_camera;
  public bool multiply_cam = true;

  void Start () {
    // get the size of the object:
    objSize = gameObject.GetComponent<SpriteRenderer> ().sprite.bounds.size.y;
    // if no camera was set, use the main one:
    if (this.main_camera == null) this.main_camera = Camera.main;
  }

  void LateUpdate () {
    // get the camera position on last frame and current frame:
    Vector3 previousCameraPosition = main_camera.GetComponent<JCameraFollow> ().lastposition;
    Vector3 actualCameraPosition = main_camera.transform.position;
    // calculate the camera move between the two frames and store this into distance variable:
    float distance = actualCameraPosition.y - previousCameraPosition.y;
    // and finally move this object with the speed according the parallax speed (scrollSpeed):
    float speed = scrollSpeed;

    // Once the backdrop has scrolled below endPosition it jumps back on top of otherPlatform,
    // offset by half of initPosition.y, so two copies can leapfrog for endless scrolling. It mixes
    // otherPlatform's world position with this object's local position, so both should share a
    // parent frame.
    if (endPosition.y > gameObject.transform.localPosition.y) {
      gameObject.transform.localPosition = new Vector3 (otherPlatform.position.x, otherPlatform.position.y + (initPosition.y/2), otherPlatform.position.z);

    }
    // Subtracting the camera's vertical move for this frame keeps the backdrop roughly fixed on
    // screen, and scrollSpeed adds its own drift per second. With speed 0 it tracks the camera
    // exactly.
    gameObject.transform.localPosition = new Vector3 (gameObject.transform.localPosition.x, gameObject.transform.localPosition.y - distance - (speed * Time.deltaTime), gameObject.transform.localPosition.z);
  }
  void OnDisable(){
  }
}
