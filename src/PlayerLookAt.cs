/*
 * Turns the player's rigidbody toward the point under the mouse cursor.
 */
using UnityEngine;

public class PlayerLookAt : MonoBehaviour
{
    public float speed;


    void Start()
    {
    }


    void Update()
    {
        Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Points farther than 100 units along the ray are ignored.
        float distance = 100;
        RaycastHit hit;

        // Only turns while PlayerMove reports movement input, read through the static Instance it
        // sets in Start.
        if (PlayerMove.Instance.isNotMoved == false && Physics.Raycast(ray, out hit, distance))
        {
            // Uses the hit point, flattened to the player's height.
            Vector3 mousePos = hit.point;
            mousePos.y = transform.position.y;
            Quaternion rotation = Quaternion.LookRotation(mousePos - transform.position);

            GetComponent<Rigidbody>().MoveRotation(rotation);
        }
    }
}
