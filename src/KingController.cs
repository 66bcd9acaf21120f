using UnityEngine;

/// <summary>
/// Adds no behaviour beyond the Player fields.
/// </summary>
public class KingController : Player {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	
	}
}
