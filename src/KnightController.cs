/*
 * Drives the knight with forces on its Rigidbody2D while it is selected. Right and Left push it, a
 * looping squash plays while a direction is held, and Jump starts a coroutine that pushes upward
 * for mJumpTime seconds. Triggers track floor contact and kill the knight with a particle on
 * traps, and SpawnParticle is used by doors when teleporting.
 */
using UnityEngine;
using System.Collections;
using UnityStandardAssets.CrossPlatformInput;

public class KnightController : Player {
	
	public float mJumpTime = 1;
	public float mJumpForce = 1;
	public GameObject deathParticle;
	
	private Vector2  mJumpVector;
	private bool mGrounded;
	private bool mJumping;
	private float mTempSpeed;
	// Use this for initialization
	void Start () {
		
		base.Start();
		mTempSpeed = mSpeed;
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mSelected)
		{
			MovementManagement();
		}
		// A release after switching hero still stops the walking bob.
		else if(Input.GetButtonUp ("Right") || Input.GetButtonUp ("Left"))
		{
			iTween.Stop(gameObject);
		}
	}
	
	void FixedUpdate()
	{

	}
	
	public override void MovementManagement()
	
	{
		if (Input.GetButton ("Right"))
		{
			// On the ground the full mSpeed force is added every frame. While jumping only
			// mTolerance is added, and only while x velocity stays under mSpeed.
			if (!mJumping)
			{
				GetComponent<Rigidbody2D>().AddForce(new Vector2(mSpeed, 0));
				Flip(true);
			} else if (GetComponent<Rigidbody2D>().velocity.x < mSpeed)
			{
				GetComponent<Rigidbody2D>().AddForce(new Vector2(mTolerance, 0));
			}
		} 
		else if(Input.GetButton("Left"))
		{
			if (!mJumping)
			{
				GetComponent<Rigidbody2D>().AddForce(new Vector2(-mSpeed, 0));
				Flip(false);
			} else if (GetComponent<Rigidbody2D>().velocity.x > -mSpeed)
			{
				GetComponent<Rigidbody2D>().AddForce(new Vector2(-mTolerance, 0));
			}
		}

		if (Input.GetButtonDown ("Right") || Input.GetButtonDown ("Left")) {
			iTween.PunchScale(gameObject, iTween.Hash("y", 0.1f, "time", 0.35f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		
		if(Input.GetButtonUp ("Right") || Input.GetButtonUp ("Left"))
		{
			iTween.Stop(gameObject);
		}
		
		
		// mJumping alone gates a new jump, so a jump can start only after the previous routine
		// finishes.
		if(Input.GetButtonDown("Jump") && !mJumping)
		{
			mJumpVector = new Vector2(0, 1);
			mJumping = true;
			StartCoroutine(JumpRoutine());
		}
	}
	
	private IEnumerator JumpRoutine()
	{
		float timer = 0f;
		// Force is applied once per frame, so the total push grows with frame rate: 0.5 s at 60
		// fps is about 30 pushes of mJumpForce*10.
		while (timer < mJumpTime)
		{
			gameObject.GetComponent<Rigidbody2D>().AddForce(mJumpVector * mJumpForce * 10);
			timer += Time.deltaTime;
			yield return null;
		}
		
		mJumping = false;
	}
	
	void OnTriggerEnter2D (Collider2D other)
	{
		if(other.gameObject.tag == Tags.Floor)
		{
			float knightTop = mCollider.bounds.center.y + mCollider.bounds.extents.y;
			float knightBottom = mCollider.bounds.center.y - mCollider.bounds.extents.y;
			// Grounded only when the knight's lower edge is above the floor's pivot.
			if(knightBottom > other.gameObject.transform.position.y)
			{
				mGrounded = true;
			} else
			{
				mGrounded = false;
			}
		}
		
		if(other.gameObject.tag == Tags.Trap)
		{
			// The particle is placed at the knight's position before the knight is destroyed.
			GameObject go = Instantiate(deathParticle);
			go.transform.position = gameObject.transform.position;
			Destroy(gameObject);
		}
	}
	
	void OnTriggerExit2D (Collider2D other)
	{
		if(other.gameObject.tag == Tags.Floor)
		{
			mGrounded = false;
		}
	}
	
	public void SpawnParticle()
	{
		GameObject go = Instantiate(deathParticle);
		// Placed 110 units left of and 110 units above the knight.
		go.transform.position = new Vector2(gameObject.transform.position.x - 110, gameObject.transform.position.y+ 110);	
	}
}
