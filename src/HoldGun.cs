using UnityEngine;
//when play attaching,gun will rotation 
public class HoldGun : MonoBehaviour {
	/// <summary>
	/// True while mouse button 0 is held, from press frame to release frame.
	/// </summary>
	public bool isAttack;// check if player attack
	void Update () {
		UseGun();
	}
	void UseGun () {
		if (Input.GetMouseButtonDown(0)) {	// check mouse 0
			isAttack = true;						// attaching
			// Tilts the gun 90 degrees on X while held; release restores identity rotation.
			gameObject.transform.localRotation = Quaternion.Euler (new Vector3(90,0,0)); //rotaion to 90
		}
		if (Input.GetMouseButtonUp(0)) {		//leave mouse 0
			isAttack = false;						//no attach
			 gameObject.transform.localRotation = Quaternion.Euler (new Vector3(0,0,0));  //back to normal
		} 
	}	
}
