/*
 * Holds the gravity step that NPCController and PlayerMovement subtract from y positions.
 */
using UnityEngine;

public class GameController : MonoBehaviour {
	
	public float gravity = 9.0f;
	
}
