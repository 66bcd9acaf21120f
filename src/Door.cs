/*
 * When a knight enters this trigger and the door is open, it spawns the knight's particle and
 * moves the knight to the target door.
 */
using UnityEngine;

public class Door : MonoBehaviour
{
	public bool mOpenned;
	public Vector3 spawnPoint;
	private BoxCollider2D mCollider;
	public GameObject mTargetDoor;
	void Start ()
	{
		mCollider = GetComponent<BoxCollider2D>();		
	}
	
	void Update ()
	{

	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.gameObject.tag == Tags.Knight 
		   && mOpenned
		   && mTargetDoor != null)
		{
			other.gameObject.GetComponent<KnightController>().SpawnParticle();
			// Only x and y are copied; the Vector2 converts with z set to 0.
			other.gameObject.transform.position = new Vector2(mTargetDoor.transform.position.x, mTargetDoor.transform.position.y);
		}
	}
		
	private void TeleportComplete(){
	
	}
}
