/*
 * Toggles its status and activates every target when an object whose tag is listed in mActivators
 * enters. With mOneSwitch set, this happens at most once.
 */
using UnityEngine;

public class Switch : MonoBehaviour 
{
	public bool mStatus;
	public bool mOneSwitch;
	public string[] mActivators;
	public SwitchTarget[] mTargets;
	
	bool mSwitched;
	
	void Start()
	{
		
	}
	
	void OnTriggerEnter2D(Collider2D other) 
	{
	    if(mOneSwitch && mSwitched)
	        return;
		for (int i = 0; i < mActivators.Length; i++)
		{
	    	if(other.gameObject.tag == mActivators[i])
			{
				mSwitched = true;
				// Targets are activated on every matching entry, even when the toggle leaves
				// mStatus false.
				mStatus = !mStatus;
				SwitchTriggered(other.gameObject);
				break;
			}
		}
		
	}
	void OnTriggerExit2D(Collider2D other) 
	{
		// Only Igor leaving an active switch deactivates the targets, whatever tag activated them,
		// and turns the switch off.
		if (other.gameObject.tag == Tags.Igor && mStatus)
		{
			mStatus = false;
			for (int i = 0; i < mTargets.Length; i++)
			{
				SwitchTarget target = mTargets [i];
				target.Deactivate (this);
			}
		}
	}
	
	void SwitchTriggered(GameObject other)
	{
	    foreach(var target in mTargets)
		{
			target.ActivateBySwitch(this);
		}
	}
}
