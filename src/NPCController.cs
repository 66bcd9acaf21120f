/*
 * Moves the NPC down by the controller's gravity every frame until it touches a Floor-tagged
 * trigger, and lets it fall again when it leaves one.
 */
using UnityEngine;

public class NPCController : MonoBehaviour 
{
	public GameController controller;
	private BoxCollider2D mCollider;
	private bool mGrounded;
	public float mSpeed = 1.0f; 

	// Use this for initialization
	void Start () 
	{
		mCollider = GetComponent<BoxCollider2D>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(!mGrounded)
		{
			// The step is per frame and not scaled by deltaTime, so fall speed follows frame rate.
			transform.position += new Vector3(0, -controller.gravity, 0);
		}
	}
	
	public virtual void MovementManagement()
	{
		
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		Debug.Log("Trigger enter");
		if(other.gameObject.tag == Tags.Floor)
		{
			mGrounded = true;
		}
	}
	void OnTriggerExit2D (Collider2D other)
	{
		if(other.gameObject.tag == Tags.Floor)
		{
			mGrounded = false;
		}
	}
}
