/*
 * Base class for controllable characters. It holds selection, tuning values and cached components,
 * and gives subclasses a MovementManagement hook and a Flip that mirrors the sprite.
 */
using UnityEngine;

public class Player : MonoBehaviour {

	public BoxCollider2D mCollider;
	public tk2dSprite mSprite;
	public Rigidbody2D mRigidBody;
	public bool mSelected;
	public float mSpeed = 1.0f;
	public float mGravity = 10.0f;
	public float mTolerance = 1.0f;

	// Use this for initialization
	public virtual void Start () {
		
		mCollider = GetComponent<BoxCollider2D>();
		mSprite = GetComponent<tk2dSprite>();
		mRigidBody = GetComponent<Rigidbody2D>();
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	}
	
	public virtual void MovementManagement()
	{
		
	}
	
	public void Flip(bool flip)
	{
	    // Does nothing when Start found no tk2dSprite.
	    if (mSprite)
	    {
	        mSprite.FlipX = flip;
	    }
	}
	
	public void Select()
	{
		mSelected = true;
	}
	
	public void Deselect()
	{
		mSelected = false;
	}
}
