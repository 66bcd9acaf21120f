/*
 * Each frame eases this object's height toward the selected player, never below zero, and keeps
 * its starting x and z. Nothing moves when GetCurrentPlayer returns null.
 */
using UnityEngine;

public class CharacterFollow : MonoBehaviour {

	private Vector3 defaultPos;
	public CharacterControllerManager characterManager;
	
	public float dampTime = 1.0f;
	
	private Vector2 velocity = Vector2.zero;
	
	// Use this for initialization
	void Start () {
		defaultPos = transform.position;	
	}
	
	// Update is called once per frame
	void Update () {
		Player pl = characterManager.GetCurrentPlayer();
		if(pl != null)
		{
			// Moves deltaTime*dampTime of the gap per frame, e.g. about 1/60 at 60 fps with
			// dampTime 1.
			Vector3 destination = Vector3.Lerp(transform.position, pl.transform.position, Time.deltaTime * dampTime);
			
			if(destination.y < 0)
			{
				destination.y = 0;	
			}
			
			transform.position = new Vector3(defaultPos.x, destination.y, defaultPos.z);
		}

	}
}
