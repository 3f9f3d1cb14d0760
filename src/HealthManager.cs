using UnityEngine;
using UnityEngine.UI;
//public class health of it 
public class HealthManager : MonoBehaviour {

/// <summary>
/// Static, so this value is shared and kept across scene loads.
/// </summary>
public static int hp;
Text text;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
