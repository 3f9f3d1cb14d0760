using UnityEngine;

/// <summary>
/// Damage number sprite that floats up and fades out, then removes itself.
/// </summary>
public class DamageTextAnimation : MonoBehaviour {

	public float speed;
	public float reduceAlpha;
	private SpriteRenderer render;
	 float alpha =1;
	
	// Use this for initialization
	void Start () {
		render = gameObject.GetComponent<SpriteRenderer>();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(Vector3.up *speed*Time.deltaTime);
		//reduce alpha
		alpha -=reduceAlpha*Time.deltaTime;
		if(alpha<=0){
			Destroy(gameObject);
		}
		//assign the change 
		render.color = new Color(1,1,1,alpha);
	}
}
