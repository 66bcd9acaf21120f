using UnityEngine;

public class PriestVision : MonoBehaviour {
	
	public Priest priest;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnTriggerEnter2D(Collider2D other)
	{
		if(other.gameObject.tag == Tags.Ghost)
		{
			// Ghost-tagged objects must carry a GhostController, which is passed to the priest for
			// the lunge.
			GhostController ghost = other.gameObject.GetComponent<GhostController>();
			
			priest.CatchGhost(ghost);
		}
	}
}
