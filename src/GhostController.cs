/*
 * Flies the ghost with both input axes while it is selected, adds a sine bob to its vertical
 * motion, and faces the sprite toward horizontal input.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class GhostController : Player 
{
	public bool mInfesting;
	public float mAmplitude = 1.0f;
	public float mFreq =	1.0f;
	
	// Use this for initialization
	void Start () 
	{
		base.Start();
		
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(mSelected)
		{
			MovementManagement();
		}
	}
	
	public override void MovementManagement()
	{
		base.MovementManagement();
		
		float horAxis = CrossPlatformInputManager.GetAxis("Horizontal");
		float verAxis = CrossPlatformInputManager.GetAxis("Vertical");
		
		float offset = 0;
		
		// Moving sideways bobs at full rate and size. When idle, the rate and size are halved, so
		// the peak offset is mFreq*0.5. Here mAmplitude scales the rate and mFreq the size.
		if(horAxis > 0 || horAxis < 0)
		{
			offset = Mathf.Sin(Time.time * mAmplitude) * mFreq;
		}
		else
		{
			offset = Mathf.Sin(Time.time * mAmplitude * 0.5f) * mFreq * 0.5f;
		}
		transform.position += new Vector3(horAxis, verAxis + offset, 0) * mSpeed;
		
		if(horAxis > 0)
		{
			Flip(true);
		}
		else if(horAxis < 0)
		{
			Flip(false);
		}
	}
	void OnTriggerEnter2D(Collider2D other)
	{}
	
	void OnTriggerExit2D(Collider2D other)
	{}

}
