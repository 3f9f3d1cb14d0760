/*
 * Each frame, sets the door animation open while a collider named "player" is within 10 units, and
 * destroys the object named "enter" while one is near.
 */
using UnityEngine;

public class OpenSideDoor : MonoBehaviour 
{
	Animator anim;
	public bool spotPlayer;
	public int spotNum;
	// Use this for initialization
	void Start () 
	{
        anim = GetComponent<Animator>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		Collider[] hits = Physics.OverlapSphere(transform.position, 10f);
		foreach (Collider c in hits) 
		{
			if(c.name == "player")
			{
               spotNum ++;
			}
		}
		if(spotNum>0)  
		{
			spotPlayer = true;
			// Reset so the next frame counts from zero; when no match is found it is already zero.
			spotNum= 0;
			Destroy(GameObject.Find("enter"));
		}
		else
		{
			spotPlayer = false;
		}
        if (spotPlayer)  
        {
            anim.SetBool("OpenDoor", true);
        }
        else
        {
            anim.SetBool("OpenDoor", false);
        }
    }
}
