using UnityEngine;

/// <summary>
/// Reacts to a Switch by tag: a "Bridge" lowers with its chain while the switch is on and rises when
/// it turns off, a "Chandelier" starts falling under physics.
/// </summary>
public class SwitchTarget : MonoBehaviour {

	public bool status;

	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void ActivateBySwitch(Switch activator){
		Debug.Log("activated!");
		status = activator.mStatus;
		if (activator.gameObject.tag == "Switch"){
			activator.GetComponent<tk2dSpriteAnimator>().Play("down");
		}
		if (!status){
			Deactivate(activator);
		}
		else if (gameObject.tag == "Bridge"){
			float time = 1.5f;
			iTween.MoveBy(gameObject, iTween.Hash("y", -291, "time", time, "easetype", iTween.EaseType.linear));
			// Chain resize gets the same duration as the move so both finish together.
			gameObject.GetComponent<ChainObsticle>().Resize(time);
		}
		if (gameObject.tag == "Chandelier"){
			gameObject.GetComponent<Rigidbody2D>().isKinematic = false;
		}
	}
	
	public void Deactivate(Switch activator){
		// Only a bridge has anything to undo.
		if (gameObject.tag != "Bridge"){
			return;
		}
		float time = 3;
		// Rises back the 291 units lowered, over twice the time.
		iTween.MoveBy(gameObject, iTween.Hash("y", 291, "time", time, "easetype", iTween.EaseType.linear));
		gameObject.GetComponent<ChainObsticle>().ReturnToStart(time);
	}
}
