/*
 * Shows the movement and shooting hint objects at start and hides them for good once the player
 * leaves this trigger.
 */
using UnityEngine;

public class Tutorial : MonoBehaviour {
    public GameObject MOVEKEY;
    public GameObject SHOOT1;
    public GameObject SHOOT2;
    public bool PUA;
    public bool PUB;
    public bool PUC;
    public bool PUD;
    public bool PUE;
	// Use this for initialization
	void Start () 
    {
        PUC = true; 
        MOVEKEY.SetActive(true);
        SHOOT1.SetActive(true);
        SHOOT2.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () 
    {
	}
    void OnTriggerExit(Collider other)
    {
        // Matches by object name "Player", not by tag, so a renamed player keeps the hints
        // visible.
        if (other.gameObject.name == "Player")
        {
            MOVEKEY.SetActive(false);
            SHOOT1.SetActive(false);
            SHOOT2.SetActive(false);
        }
    }
}
