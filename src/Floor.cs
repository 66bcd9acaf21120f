using UnityEngine;

/// <summary>
/// Has no logic; floors are recognised by the Floor tag in trigger checks.
/// </summary>
public class Floor : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
