/*
 * Moves a knight or a ghost by changing its transform directly. The ghost flies with both axes.
 * The knight walks sideways, falls by the controller's gravity in FixedUpdate when neither
 * grounded nor jumping, and jumps only when a short downward raycast hits something. The jump
 * coroutine moves it along the jump vector in steps that shrink linearly to zero.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.CrossPlatformInput;

public class PlayerMovement : MonoBehaviour {
	
	public enum CharacterType
	{
		Knight,
		Ghost
	}
	
	public CharacterType characterType;
	public GameController controller;
	public float mSpeed = 1.0f;
	private BoxCollider mCollider;
	private tk2dSprite mSprite;
	private Rigidbody2D mRigidBody;
	private Vector2  mJumpVector;
	
	private bool mGrounded;
	private bool mJumping;
	
	public float mJumpTime = 1;
	public float mJumpForce = 1;
	
	// Use this for initialization
	void Start () {
		
		mCollider = GetComponent<BoxCollider>();
		mRigidBody = GetComponent<Rigidbody2D>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		float horAxis = CrossPlatformInputManager.GetAxis("Horizontal");
		float verAxis = CrossPlatformInputManager.GetAxis("Vertical");
		
		if(characterType == CharacterType.Knight)
		{
			if(verAxis < 0 && mGrounded)
			{
				verAxis = 0.0f;	
			}
			transform.position += new Vector3(horAxis, 0, 0) * mSpeed;
			
			if(CrossPlatformInputManager.GetButtonDown("Jump") && !mJumping)
			{
				mJumpVector = new Vector3(horAxis, 1, 0);
				// Casts 0.2 units straight down from the pivot; the jump starts only if a collider
				// lies within that range.
				RaycastHit2D hit =  Physics2D.Raycast(new Vector2(transform.position.x, transform.position.y ), -Vector2.up, 0.2f);				
				if (hit.collider != null && hit.distance < 0.2f)
				{
					StartCoroutine(JumpRoutine());
					mJumping = true;
				}
			}
		}
		else if(characterType == CharacterType.Ghost)
		{
		
			transform.position += new Vector3(horAxis, verAxis, 0) * mSpeed;
			

		}
		
	}
	
	IEnumerator JumpRoutine()
	{
		
		float timer = 0.0f;
		while(timer < mJumpTime)
		{
			float proportion = timer / mJumpTime;
			// Step size falls linearly. With mJumpForce 1, the first frame moves by the full jump
			// vector, halfway through mJumpTime by half of it, and near the end by almost nothing.
			Vector3 jumpDir = Vector3.Lerp(mJumpVector * mJumpForce, Vector3.zero, proportion);
			transform.position += jumpDir;
			timer += Time.deltaTime;
			yield return null;
		}
		
		mJumping = false;
	}
	void FixedUpdate()
	{
		// Gravity is skipped while jumping, so the jump steps alone lift the knight.
		if(!mGrounded && !mJumping && characterType != CharacterType.Ghost)
		{
			transform.position += new Vector3(0, -controller.gravity, 0);
		}
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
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
