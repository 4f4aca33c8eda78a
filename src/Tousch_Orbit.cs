/*
 * Orbits this object around target by touch. Dragging one finger anywhere on screen changes yaw x
 * and pitch y in Update, and pinching with two fingers changes distanceCurrent. LateUpdate turns
 * these values into a rotation and a position behind the target; it runs after all Update calls,
 * so it uses this frame's angles.
 */
using UnityEngine;
using UnityEngine.UI;

public class Tousch_Orbit : MonoBehaviour
{
	

	public Transform target;
	private float distanceMin = 5f;
	private float distanceMax = 100f;
	private float distanceInitial = 6.2f;
	private Vector3 position;
	public float distanceCurrent;
	private float scrollSpeed = 1f;

	float startTime;
	Vector2 startPos;
	bool left, right, upperLeft, upperRight;

	Rect TouchArea;	
	float xSpeed = 250f;

	float ySpeed = 120f;

	float yMinLimit = -40f;

	float yMaxLimit = 80f;

	/// <summary>
	/// Start overwrites both of these with the object's current Euler angles.
	/// </summary>
	float x = 112.7344f;

	float y = 486.6357f;

	Matrix4x4 calibrationMatrix;

	void Start ()
	{

		// The touch area covers the whole screen and is sized once at Start.
		TouchArea = new Rect ( (Screen.width * 0),  (Screen.height * 0),  (Screen.width),  (Screen.height));	

		calibrateAccelerometer();
		Vector3 angles = transform.eulerAngles;
		x = angles.y;
		y = angles.x;

		distanceCurrent = distanceInitial; 

		if (GetComponent<Rigidbody> ()) {
			// Freezing rotation stops physics from turning the object while this script sets its
			// rotation directly.
			GetComponent<Rigidbody> ().freezeRotation = true;

		}
	}	
	void Update ()
	{



		if (Input.touchCount > 0 && TouchArea.Contains(Input.touches [0].position)) {

			Touch touch = Input.touches [0];

			switch (touch.phase) {
				
			case TouchPhase.Began:

				startPos = touch.position;

				break;
			case TouchPhase.Moved:
				// The offset is measured from where the touch began, not from the last frame, so a
				// held drag adds it again on every Moved event: 45 px right of the start adds 0.5
				// to x each time. Mathf.Sign returns 1 for 0, so an axis with no movement takes
				// the first branch and adds nothing.
				if (Mathf.Sign (touch.position.x - startPos.x) > 0) {
					x += (touch.position.x - startPos.x) / 90;
					right = true;
					left = false;


				} else if (Mathf.Sign (touch.position.x - startPos.x) < 0) {
					x += (touch.position.x - startPos.x) / 90;

					left = true;
					right = false;

				}
				if (Mathf.Sign (touch.position.y - startPos.y) > 0) {
					y -= (touch.position.y - startPos.y)/90;


					upperRight = true;
					upperLeft = false;

				} else if (Mathf.Sign (touch.position.y - startPos.y) < 0) {
					y -= (touch.position.y - startPos.y)/90;

					upperLeft = true;
					upperRight = false;

				}
				break;
			case TouchPhase.Ended:
				break;
			}
		} 
	}
	void LateUpdate ()
	{

		if (target) {
			if (Input.touchCount > 1) {
				Touch touchZero = Input.GetTouch (0);
				Touch touchOne = Input.GetTouch (1);

				Vector2 touchDeltaMag = (touchZero.position - touchOne.position);
				// Spreading the fingers lowers distanceCurrent: spacing that grows from 180 to 200
				// px subtracts 0.2 from the distance.
				Vector2 prevTouchDeltaMag =  (touchZero.position - touchZero.deltaPosition) - (touchOne.position - touchOne.deltaPosition);
				// Find the difference in the distances between each frame.
				distanceCurrent -= (touchDeltaMag.magnitude - prevTouchDeltaMag.magnitude) / 100;
			}
			distanceCurrent = Mathf.Clamp (distanceCurrent, distanceMin, distanceMax);
			y = ClampAngle (y, yMinLimit, yMaxLimit);
			// Pitch is clamped to -40..80 before the fixed offset is added, so the applied tilt
			// ranges from about -20.25 to 99.75 degrees.
			Quaternion rotation = Quaternion.Euler (y + 19.74528f, x, 0);



			// Rotating (0, 0, -distance) places the object distanceCurrent units back along its
			// own view direction from the target.
			position = rotation * new Vector3 (0.0f, 0.0f, -distanceCurrent) + target.position;



				transform.rotation = rotation;
				transform.position = position;


		}

	}
	/// <summary>
	/// Angles beyond ±180 are shifted by 360, then clamped. For example, 350 becomes -10, which is
	/// inside -40..80.
	/// </summary>
	static float ClampAngle (float angle, float min, float max)
	{
		if (angle < -180)
			angle += 360;
		if (angle > 180)
			angle -= 360;
		return Mathf.Clamp (angle, min, max);
	}

	void calibrateAccelerometer() {
		Vector3 accelerationSnapshot = Input.acceleration;
		// getAccelerometer multiplies readings by the inverse of the rotation captured here at
		// Start.
		Quaternion rotateQuaternion = Quaternion.FromToRotation(new Vector3(352.1544f, 0.0f, 0.0f), accelerationSnapshot);
		Matrix4x4 matrix = Matrix4x4.TRS(Vector3.zero, rotateQuaternion, Vector3.one);
		calibrationMatrix = matrix.inverse;
	}

	Vector3 getAccelerometer(Vector3 accelerator) {
		return calibrationMatrix.MultiplyVector(accelerator);
	}


}
