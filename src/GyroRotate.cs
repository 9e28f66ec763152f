using UnityEngine;

/**
GyroRotate
----------
Object is attached to the camera to allow for movment according to the gyro sensors of the mobile device

**/

[System.Serializable]
public class GyroRotate : MonoBehaviour{

	private Gyroscope gyro;
	public bool onDebug;

	private bool enabledGyro;
	
	private 	float 		x;
	private 	float		y;

	//CONSTANTS
	[System.NonSerialized]
	public static 	float 	sensitivity = 5.0f;	

	
	/** Methods **/
	
	public virtual void Awake () {
		SetUpGyro ();		
	}

	public virtual void SetUpGyro() {
		Input.gyro.enabled = true;
		
		// enabledGyro stays false unless this reads back true, and then Update never rotates.
		if (Input.gyro.enabled) {
			enabledGyro = true;
		} else {
			ToErrorDebug ("The device's gyroscope can't be detected");
		}
		ToDebug ("Gyro Enabled: " + Input.gyro.enabled);
	}


	public virtual void Start () {

	}

	public virtual void Update(){
		if (enabledGyro) {
			GyroRotation ();
		}
	}
	
	public virtual void GyroRotation() {

		x = Input.gyro.rotationRate.x;
		y = Input.gyro.rotationRate.y;

		//camera up and down
		float currentX = FilterGyroValues (x, "x");
		RotateUpDown (currentX);

		//camera left right
		float currentY = FilterGyroValues (y, "y");
		RotateRightLeft (currentY);
	}


	public virtual float FilterGyroValues (float axis, string axisName) {

		// Inclusive dead zone: 0.1 becomes 0, while 0.2 passes through unchanged rather than
		// reduced.
		if (axis >= -0.1f && axis <= 0.1f) {
			axis = 0;
		} 

		return axis;
		
	}

	/**
	Testing movments through GyroRotate to see if everything function
	Use in developing environment to see if movments are being 
	executed correctly

	**/


	public virtual void calibrateMovementEditor() {
		// Keys add up, so holding w and s together cancels out.
		if (Input.GetKey ("w")) {
			//move camera up
			RotateUpDown(5.0f);
		} 
		
		if (Input.GetKey ("s")) {
			//move camera down
			RotateUpDown(-5.0f);
		} 
		
		
		if (Input.GetKey ("a")) {
			//move camera left
			RotateRightLeft(5.0f);
		} 
		
		
		if (Input.GetKey ("d")) {
			//move camera right
			RotateRightLeft(-5.0f);
		} 
		
	}

	public virtual void RotateUpDown(float axis) {
			// Pivots on its own position so the camera turns in place; the angle is the negated
			// rate times frame time times sensitivity, e.g. 2 × 0.02 × 5 gives -0.2.
			transform.RotateAround (transform.position, transform.right, (-axis * Time.deltaTime * sensitivity));
	}
		
	public virtual void RotateRightLeft (float axis) {
			// Yaw uses world up, not local up, so left/right turns stay level whatever the pitch.
			transform.RotateAround (transform.position, Vector3.up, (-axis * Time.deltaTime * sensitivity));
	}


	public virtual void debug3DSensors () {
		
		if (enabledGyro) {
			ToDebug ("Gyro attitude: " + Input.gyro.attitude);
			ToDebug ("Gyro gravity: " + Input.gyro.gravity);
			ToDebug ("Gyro rotation rate " + Input.gyro.rotationRate);
			   
		}	
	}

	public virtual void ToDebug (System.Object info) {
		if (onDebug) {
			Debug.Log ("GyroRotate: \n"+ info);
		}
	}

	public virtual void ToErrorDebug(System.Object info){
		if (onDebug) {
			Debug.LogError ("GyroRotate: \n" + info);
		}
	}
	
}
