using UnityEngine;

/// <summary>
/// Holds per-hit values only; this class reads neither field itself.
/// </summary>
public class HitEnemy : MonoBehaviour {
	public float stunTime;  //stunned time
	public int damage;      // damage of player causes
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
