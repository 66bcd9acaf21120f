using UnityEngine;

public class Trap : MonoBehaviour {

	public GameObject deathParticle;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Only objects tagged Igor die here; the death particle spawns at their position before they
	/// are destroyed.
	/// </summary>
	void OnTriggerEnter2D(Collider2D other)
	{
		if (other.gameObject.tag == Tags.Igor) 
		{
			GameObject go = Instantiate(deathParticle);
			go.transform.position = other.gameObject.transform.position;
			Destroy(other.gameObject);
		}
	}
}
