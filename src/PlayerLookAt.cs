using UnityEngine;

public class PlayerLookAt : MonoBehaviour
{
    public float speed;


    void Start()
    {
    }


    void Update()
    {
        Ray r = Camera.main.ScreenPointToRay(Input.mousePosition);
        float d = 100;

        // Turns only while the player moves and the mouse ray hits something within 100 units.
        if (PlayerMove.Instance.isNotMoved == false && Physics.Raycast(r, d))
        {
            // Uses the point at full ray length, not the hit point, flattened to the player's
            // height.
            Vector3 mousePos = r.GetPoint(d);
            mousePos.y = transform.position.y;
            Quaternion rotation = Quaternion.LookRotation(mousePos - transform.position);

            GetComponent<Rigidbody>().MoveRotation(rotation);
        }
    }
}
