using UnityEngine;

public class Priest : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Lunges 40% of the x distance toward the ghost along x over one second; a distance of 100
	/// gives a move of 40.
	/// </summary>
	public void CatchGhost(GhostController ghost)
	{
		// Negative when the ghost is to the left of the priest.
		float dist = (ghost.transform.position - transform.position).x;
		
		iTween.MoveBy(gameObject, iTween.Hash("x", dist * 0.4f, "time", 1.0f, "easetype", iTween.EaseType.linear));	
	}
}
