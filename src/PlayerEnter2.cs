/*
 * Removes door1 once the hostage is marked saved.
 */
using UnityEngine;

public class PlayerEnter2 : MonoBehaviour
{
    public GameObject door1;
    public GameObject hostage;

    void Start()
    {
    }

    void Update()
    {
        if (hostage != null && hostage.GetComponent<Hostage>().isSaved == true)
        {
            Destroy(door1);
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.gameObject.tag == "Player" && door1 != null)
        {
            // Leaving the trigger turns door1's collider solid behind the player.
            door1.GetComponent<BoxCollider>().isTrigger = false;
        }
    }
}
