/*
 * Remembers the infestable object touching the ghost's sensor, and infests it on the Infest button
 * if it allows, marking the ghost as infesting. Contacts register only while the ghost is
 * selected.
 */
using UnityEngine;

public class GhostSensor : MonoBehaviour 
{
	public GhostController ghost;
    private bool popupShown = false;
    private IInfestable currentInfestable;
    // Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () 
	{
	    // Ignored while the ghost is already infesting, so a second press cannot start another
	    // infest.
	    if (Input.GetButtonDown("Infest") && currentInfestable!=null && !ghost.mInfesting)
	    {
	        if (currentInfestable.CanBeInfested())
	        {
	            currentInfestable.Infest();
	            ghost.mInfesting = true;
	        }
	    }
        
	}

	void OnTriggerEnter2D (Collider2D other)
	{

	    if (ghost.mSelected && other.gameObject != null)
	    {
            var iEntity = other.gameObject.GetComponent<IInfestable>();
            
            if (iEntity != null)
	        {
	            if (!iEntity.PopupShown())
	            {
                    iEntity.ShowPopup();
	            }
	            currentInfestable = iEntity;
	        }
	    }
	}
	
	void OnTriggerExit2D (Collider2D other)
	{
        if (ghost.mSelected && other.gameObject != null)
        {
            var iEntity = other.gameObject.GetComponent<IInfestable>();
            
            if (iEntity != null)
            {
                // Any infestable leaving clears the target, even if it is not the one stored.
                currentInfestable = null;
            }
        }
	}
}
