/*
 * Turns the player body sideways with horizontal mouse movement and tilts the camera, head and
 * right arm with vertical movement. Each frame the vertical angle is clamped, then mapped linearly
 * onto a camera height range, so the camera rises as it pitches down. player, playerHead and
 * playerRightArm must be assigned, since Update uses them every frame.
 */
using UnityEngine;
[AddComponentMenu("Camera-Control/Mouse Look")]
public class MouseLook : MonoBehaviour {

	void Start () 
	{
		if (GetComponent<Rigidbody>())
			GetComponent<Rigidbody>().freezeRotation = true;
		// The horizontal offset is captured once here; after this only the height is rewritten
		// each frame.
		cameraPosition.x = transform.localPosition.x;
		cameraPosition.z = transform.localPosition.z;
	}
	void Update () {
		player.transform.Rotate (0, Input.GetAxis ("Mouse X") * sensitivityX, 0);
		rotationY += Input.GetAxis("Mouse Y") * sensitivityY;
		//camera move around
		rotationY = Mathf.Clamp(rotationY,minimumRoatationY,maximumRoatationY);
		//position
		float percent = (rotationY - maximumRoatationY) / (minimumRoatationY - maximumRoatationY);
		// With the defaults, rotationY 30 gives percent 0 and height 10, rotationY 10 gives 0.5
		// and height 38, and rotationY -10 gives 1 and height 66.
		float newPositionY = percent * (maximumPositionY-minimumPositionY) + minimumPositionY;
		cameraPosition.y = Mathf.Clamp(newPositionY, minimumPositionY,maximumPositionY);
		
		transform.localPosition = cameraPosition;
		transform.localEulerAngles = new Vector3 (-rotationY, transform.localEulerAngles.y, 0);
		playerHead.transform.localEulerAngles = new Vector3 (-rotationY, transform.localEulerAngles.y, 0);
		playerRightArm.transform.localEulerAngles = new Vector3 (-rotationY, transform.localEulerAngles.y, 0);



	}
    public enum RotationAxes
    {
        MouseXAndY = 0,
        MouseX = 1,
        MouseY = 2
    }
    public RotationAxes axes = RotationAxes.MouseXAndY;
    private float rotationY = 0F;
	public float sensitivityX = 5F;
	public float sensitivityY = 5F;
    public float minimumRoatationY = -10F;
    public float maximumRoatationY = 30F;
	public float minimumPositionY = 10F;
	public float maximumPositionY = 66F;
	Vector3 cameraPosition = new Vector3 ();
	public GameObject player;
	public GameObject playerHead;
	public GameObject playerRightArm;
}
