using UnityEngine;

public class PlayerMove : MonoBehaviour 
{
    public const int layer = 8;

    public float speed; //move speed
    public float jumpSpeed = 8f; //upward speed

    Vector3 movement;           // move distance
    Vector3 direction;		//player direction

    public bool isGround;	//check floor

    public GameObject player;
	public GameObject groundCheck;
	int groundMask;
    public bool isNotMoved;
	public Rigidbody rb;
	public float count;
	public float floatHeight;
	public static PlayerMove Instance;
    private int pressCount;
    public bool once;
    bool jump;
    // Use this for initialization
    void Start () {
        // Last started instance becomes the shared reference other scripts read.
        Instance = this;
		rb = GetComponent<Rigidbody> ();
    }
	void FixedUpdate()
	{
		Jump ();
		if (direction != Vector3.zero) {
			// The object named "Keyword" is removed once the player has moved.
			Destroy(GameObject.Find("Keyword"));
		}
		direction.x = Input.GetAxisRaw ("Horizontal"); //moving left/right
		direction.z = Input.GetAxisRaw ("Vertical");   //moving forward/back
		
		// Normalising keeps diagonal input from moving faster than straight input.
		direction.Normalize();
		
		// Velocity change is added every physics step relative to facing, so speed sets
		// acceleration per step.
		GetComponent<Rigidbody>().AddRelativeForce (direction * speed, ForceMode.VelocityChange);
		
		if (direction.x == 0 && direction.z == 0) { 
			isNotMoved = true;
		} else {
			isNotMoved = false;
		}
	}

	// Update is called once per frame
	void Update () 
	{
		// A press is kept for the next physics step, as a frame may have none.
		if (Input.GetKeyDown ("space")) jump = true;
	}
    void Jump()
    {
		float distance = Vector3.Distance (groundCheck.transform.position, transform.position);
		RaycastHit raycastHit;
		// Grounded only if a ray toward groundCheck, no longer than their distance, hits layer 8.
		isGround = Physics.Raycast (transform.position, (groundCheck.transform.position - transform.position).normalized, out raycastHit, distance, 1 << layer);
			if (jump && isGround) 
			{
				GetComponent<Rigidbody>().AddForce(Vector3.up * jumpSpeed, ForceMode.VelocityChange);
			}
			jump = false;
    }
}
