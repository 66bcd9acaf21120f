/*
 * Igor is an infestable player. While infested it takes movement input and counts as selected, and
 * the same Infest button releases the ghost. Infest hides the ghost by moving it onto Igor and
 * shrinking it, then blocks uninfesting for half a second through an Invoke of EnableInfest.
 * Uninfesting restores the ghost's scale, lifts it 140 units above Igor and hands selection back
 * to the ghost.
 */
using UnityEngine;

public class Igor : Player, IInfestable {

	public bool mCanBeInfested;
	public bool mIsInfested;
	public bool popuShown;
	public GhostController ghost;
	public GameObject ghostGO;
	
	private bool mJumping;
	private bool canIUninfest = true;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	    if (mIsInfested)
	    {
	        MovementManagement();
	    }
	    // Selection mirrors infestation every frame, and CharacterControllerManager reads it to
	    // refuse switching to the knight.
	    mSelected = mIsInfested;
	}
	
	public override void MovementManagement()
	{
		if (Input.GetButton ("Right"))
		{
			if (!mJumping)
			{
					GetComponent<Rigidbody2D>().AddForce(new Vector2(mSpeed, 0));
					Flip(true);
					gameObject.GetComponent<tk2dSprite>().FlipX = true;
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
				gameObject.GetComponent<tk2dSprite>().FlipX = false;
			} else if (GetComponent<Rigidbody2D>().velocity.x > -mSpeed)
			{
				GetComponent<Rigidbody2D>().AddForce(new Vector2(-mTolerance, 0));
			}
		}
		
		// The looping squash starts on press and is stopped on release; iTween.Stop halts every
		// tween on this object.
		if (Input.GetButtonDown ("Right") || Input.GetButtonDown ("Left")) {
			iTween.PunchScale(gameObject, iTween.Hash("y", 0.1f, "time", 0.35f, "easetype", iTween.EaseType.linear, "looptype", iTween.LoopType.loop));
		}
		
		if(Input.GetButtonUp ("Right") || Input.GetButtonUp ("Left"))
		{
			iTween.Stop(gameObject);
		}
			
		// canIUninfest keeps the press that infested Igor, or any press within 0.5 s, from
		// releasing the ghost at once.
		if(mIsInfested && Input.GetButtonDown("Infest") && canIUninfest)
		{
			mIsInfested = false;
		    ghost.mInfesting = false;
		    ghost.mSelected = true;
            gameObject.GetComponent<tk2dSpriteAnimator>().Play("normal");

			iTween.ScaleTo (ghostGO, iTween.Hash ("x", 1.0f, "y", 1.0f, "time", 0.15f));
			
			iTween.PunchScale(transform.gameObject, iTween.Hash ("x", 0.15f, "y", 0.35f, "time", 0.45f, "easetype", iTween.EaseType.linear));
			iTween.MoveTo(ghostGO, iTween.Hash("x", transform.position.x, "y", transform.position.y + 140, "time", 0.5f));
		}
	}



	
	public bool CanBeInfested()
	{
	    return mCanBeInfested;
	}

	public void Infest()
	{
		// Repeat calls while infested change nothing.
		if(!mIsInfested)
		{
			mIsInfested = true;
			gameObject.GetComponent<tk2dSpriteAnimator>().Play("infest");
			iTween.MoveTo(ghostGO, iTween.Hash("x", transform.position.x, "y", transform.position.y, "time", 0.5f));
			iTween.ScaleTo (ghostGO, iTween.Hash ("x", 0.01f, "y", 0.01f, "time", 0.15f));

			iTween.PunchScale(transform.gameObject, iTween.Hash("x", 0.15f, "y", 0.35f, "time", 0.45f, "easetype", iTween.EaseType.linear));
			canIUninfest = false;
			Invoke("EnableInfest", 0.5f);
		}

        Debug.Log("igor: infest");
	}

    private void EnableInfest()
    {
        canIUninfest = true;
    }
	public bool PopupShown()
	{
	    return popuShown;
	}
	public void ShowPopup()
	{
	}
}
