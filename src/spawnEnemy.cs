using UnityEngine;

public class spawnEnemy : MonoBehaviour {
	public GameObject enemyPrefab;
	
	int count;
	public bool canSpawnEnemy;
    public int num = 3;
	// Use this for initialization
	void Start () {
		canSpawnEnemy = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
        //instantiate the GameObject as Prefabs
		if (canSpawnEnemy && count <= num) {
				Instantiate (enemyPrefab, transform.position, Quaternion.identity);
				// Display.Enum goes up by two per spawned enemy.
				Display.Enum ++;
                Display.Enum++;
                count ++;
		}
	}
}
