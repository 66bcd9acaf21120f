/*
 * Starts the idle animation and destroys this object once that animation is no longer playing.
 */
using UnityEngine;

public class DestroyParticleAfterEnd : MonoBehaviour {

	private tk2dSpriteAnimator animator;

	void Start () {
		animator = gameObject.GetComponent<tk2dSpriteAnimator>();
		animator.Play("idle");
	}
	
	// Update is called once per frame
	void Update () {
		if(!animator.IsPlaying("idle"))
		{
			Destroy(gameObject);
		}
	}
}
