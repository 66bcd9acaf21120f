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
		float dist = Mathf.Abs(ghost.transform.position.x - transform.position.x);
		
		// The sign flips when the ghost is to the left of the priest.
		if((ghost.transform.position - transform.position).x < 0)
		{
			dist*=-1;
		}
		
		iTween.MoveBy(gameObject, iTween.Hash("x", dist * 0.4f, "time", 1.0f, "easetype", iTween.EaseType.linear));	
	}
}
