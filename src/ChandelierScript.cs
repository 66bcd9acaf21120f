using UnityEngine;

/// <summary>
/// Has no logic; it only gives chandelier objects a component of their own.
/// </summary>
public class ChandelierScript : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
