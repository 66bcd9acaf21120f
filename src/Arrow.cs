/*
 * Pops this object to full scale when the linked player is selected and shrinks it to zero when
 * that player is deselected.
 */
using UnityEngine;

public class Arrow : MonoBehaviour {
	
	public Player player;
	private tk2dSprite sprite;
	
	/// <summary>
	/// Holds the last requested state, so a tween starts only on the frame selection changes and
	/// not every frame.
	/// </summary>
	private bool mVisible;
	
	public float ampl = 1.0f;
	public float frec =	1.0f;
	
	void Start () 
	{
		sprite = GetComponent<tk2dSprite>();
		mVisible = false;
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(player.mSelected && !mVisible)
		{
			iTween.ScaleTo(gameObject, iTween.Hash("x", 1f, "y", 1f, "time", 0.15f, "easetype", "easeOutBack"));	
			mVisible = true;
		}
		else if(mVisible && !player.mSelected)
		{
			iTween.ScaleTo(gameObject, iTween.Hash("x", 0f, "y", 0f, "time", 0.15f, "easetype", "easeOutBack"));	
			mVisible = false;
		}
		
		
		
	}
}
