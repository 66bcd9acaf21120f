/*
 * Switches selection between the knight and the ghost when the SwitchHero button is pressed, and
 * reports which of the two is selected for other scripts.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;

public class CharacterControllerManager : MonoBehaviour {
	
	public Player knight;
	public Player ghost;
	public Player igor;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(CrossPlatformInputManager.GetButtonDown("SwitchHero"))
		{
			SwitchCharacter();
		}
	}
	
	private void SwitchCharacter()
	{
		if(knight.mSelected)
		{
			knight.mSelected = false;
			ghost.Select();
		}
		else if(ghost.mSelected)
		{
			// The switch back to the knight is refused while the Igor component on igor is
			// selected.
			if(igor.GetComponent<Igor>().mSelected)
			{
				return;
			}
			ghost.mSelected = false;
			knight.Select();
		}
	}
	
	public Player GetCurrentPlayer()
	{
		// Returns null when both are selected or neither is.
		if(knight.mSelected == true && ghost.mSelected == false)
		{
			return knight;	
		}
		else if(knight.mSelected == false && ghost.mSelected == true)
		{
			return ghost;
		}
		else
		{
			return null;	
		}

	}
}
