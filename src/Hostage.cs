/*
 * Only carries an isSaved flag that other scripts set and read.
 */
using UnityEngine;

public class Hostage : MonoBehaviour
{
    public bool isSaved;

    void Start()
    {
    }

    void Update()
    {
		
    }
}
