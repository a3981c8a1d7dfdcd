/*
 * Follows the target vertically and scrolls two stacked background sprites. LateUpdate records
 * lastposition, then moves only the camera's y toward the target's y plus offset. While the
 * JPlayer lives the camera only rises; after death it follows both ways, easing toward the target
 * once the gap exceeds 0.05. updatebgPosition then shifts both backgrounds by the camera's
 * movement this frame and moves a background that has fallen a full height below the start back
 * above the other.
 */
using UnityEngine;

public class JCameraFollow : MonoBehaviour
{
	public Transform target;
	public GameObject bg2;
	public Vector3 lastposition = Vector3.zero;
	private float smoothspeed = 0.125f;
	private Vector3 offset = new Vector3 (0f, 0.65f, -10f);
	private bool smooth;
	private float distance;
	private float bgg_size;
	private float bgg2_size;

	private bool already_repeated;

	public GameObject bgg;
	public GameObject bgg2;
	public bool multiply_cam = true;

	/// <summary>
	/// Lower starting local y of the two backgrounds; a background must drop a full sprite height
	/// below this line before it is moved up.
	/// </summary>
	private float initBggY;

	private void Start ()
	{
		if (bgg.transform.localPosition.y <= bgg2.transform.localPosition.y) 
		{
			initBggY = bgg.transform.localPosition.y;
		} else 
		{
			initBggY = bgg2.transform.localPosition.y;
		}

		bgg_size = Mathf.Abs (bgg.GetComponent<SpriteRenderer> ().bounds.min.y - bgg.GetComponent<SpriteRenderer> ().bounds.max.y);			

		bgg2_size = Mathf.Abs (bgg2.GetComponent<SpriteRenderer> ().bounds.min.y - bgg2.GetComponent<SpriteRenderer> ().bounds.max.y);		
	}

	private void LateUpdate ()
	{
		Vector3 vector = this.target.position + this.offset;
		this.lastposition = base.transform.position;
		if (this.target.gameObject.GetComponent<JPlayer>().GetDead()) 
		{
			if (Mathf.Abs (vector.y - base.transform.position.y) > 0.05f) 
			{
				smooth = true;
			}
		}

		if (this.smooth) 
		{
			if (vector.y > base.transform.position.y && !this.target.gameObject.GetComponent<JPlayer>().GetDead())
			{
				Vector3 v = Vector3.Lerp(base.transform.position, vector, this.smoothspeed);
				base.transform.position = new Vector3(base.transform.position.x, v.y, base.transform.position.z);

			} 
			else if (this.target.gameObject.GetComponent<JPlayer>().GetDead()) 
			{
				if (this.target.gameObject.GetComponent<JPlayer>().GetDead()) 
				{
					if (Mathf.Abs (vector.y - base.transform.position.y) < 0.05f) 
					{
						smooth = false;
					}
				}
				float d = Mathf.Abs (vector.y - base.transform.position.y);

				if (d == 0) {
					d = 1;
				}

				// Dividing by the gap makes each step 0.125 units: at a gap of 2, t is 0.0625,
				// which moves 0.125 units. Under a 0.125-unit gap t exceeds 1, Lerp clamps it and
				// the camera lands on the target.
				Vector3 v = Vector3.Lerp (base.transform.position, vector, this.smoothspeed / d);
				base.transform.position = new Vector3 (base.transform.position.x, v.y, base.transform.position.z);
			}

		} 
		else 
		{
			// Without smoothing, the camera snaps to the target height but ignores a live target
			// below it.
			if ((vector.y > base.transform.position.y && !this.target.gameObject.GetComponent<JPlayer>().GetDead()) || (this.target.gameObject.GetComponent<JPlayer>().GetDead())) 
			{
				Vector3 v = new Vector3 (base.transform.position.x, vector.y, base.transform.position.z);
				base.transform.position = v;
			}
		}

		updatebgPosition();
	}

	void updatebgPosition ()
	{
		Vector3 v = base.transform.position;
		float increment = v.y - lastposition.y;

		if (initBggY - bgg_size > bgg.transform.localPosition.y ) {
				// Example: with bgg2 at 5 and both heights 10, bgg goes to 14.9, overlapping bgg2
				// by a hundredth of its own height.
				bgg.transform.localPosition = new Vector3(bgg.transform.localPosition.x, bgg2.transform.localPosition.y + bgg2_size-bgg_size/100f, bgg.transform.localPosition.z);

		}

		bgg.transform.localPosition = new Vector3(bgg.transform.localPosition.x, bgg.transform.localPosition.y - increment, bgg.transform.localPosition.z);


		if (initBggY - bgg2_size > bgg2.transform.localPosition.y) {

			bgg2.transform.localPosition = new Vector3(bgg2.transform.localPosition.x, bgg.transform.localPosition.y + bgg_size-bgg2_size/100f, bgg2.transform.localPosition.z);

		}else{
			bgg2.transform.localPosition = new Vector3(bgg2.transform.localPosition.x, bgg2.transform.localPosition.y - increment, bgg2.transform.localPosition.z);
		}

	}



}
