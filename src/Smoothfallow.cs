using UnityEngine;

[System.Serializable, AddComponentMenu ("Camera-Control/Smooth Follow")]
public class Smoothfallow : MonoBehaviour {
	
	// The target we are following
	public Transform target;
	// The distance in the x-z plane to the target
	public float distance = 10.0f;
	// the height we want the camera to be above the target
	public float height = 5.0f;
	public float heightDamping = 2.0f;
	public float rotationDamping = 3.0f;

	/// <summary>
	/// Latches to 1 once the camera reaches the target's z, and is never reset.
	/// </summary>
	private int following;

	// Place the script in the Camera-Control group in the component menu
	
	
	
	public void LateUpdate () {
		if(Quit.Pause == 0){

		// Intro: the camera slides 1 unit per frame along -z while facing the target.
		if(this.transform.position.z > target.transform.position.z ){
			Vector3 pos = this.transform.position;
			pos.z = this.transform.position.z - 1;
			this.transform.position = pos;
			this.transform.LookAt(target);
		}
		else{
			following = 1;
		}
		if(following == 1){
			// Early out if we don't have a target
			if (!target)
				return;

			// The camera trails 90 degrees off the target's yaw, so it views the target from one
			// side.
			float wantedRotationAngle = target.eulerAngles.y - 90;
			float wantedHeight = target.position.y + height;

			// Each frame closes damping*deltaTime of the gap. With rotationDamping 3 at 60 fps,
			// that is 5% toward the wanted angle.
			float currentRotationAngle = transform.eulerAngles.y;
			float currentHeight = transform.position.y;

			// Damp the rotation around the y-axis
			currentRotationAngle = Mathf.LerpAngle (currentRotationAngle, wantedRotationAngle, rotationDamping * Time.deltaTime);
			
			// Damp the height
			currentHeight = Mathf.Lerp (currentHeight, wantedHeight, heightDamping * Time.deltaTime);
			
			// Convert the angle into a rotation
			Quaternion currentRotation = Quaternion.Euler (0, currentRotationAngle, 0);

			// Set the position of the camera on the x-z plane to:
			// distance meters behind the target 
					transform.position = target.position;
					// Placed distance units back along the damped rotation. The height is replaced
					// next.
					transform.position -= currentRotation * Vector3.forward * distance;
			// Set the height of the camera
			Vector3 camPos = transform.position;
			// Only y is damped; x and z snap to follow the target every frame.
			camPos.y = currentHeight;
			transform.position = camPos;
		}
		}

	}
}
