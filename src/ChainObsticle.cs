using UnityEngine;

public class ChainObsticle : MonoBehaviour {

	public tk2dTiledSprite leftChain;
	public tk2dTiledSprite rightChain;
	public float startY;
	
	// Use this for initialization
	void Start () {
		startY = gameObject.transform.position.y;		
	}
	
	/// <summary>
	/// Heights are first set to 422, then tweened from the right chain's height, updating
	/// both chains' heights on every step.
	/// </summary>
	public void Resize(float tweenTime)
	{
		leftChain.dimensions= new Vector2(leftChain.dimensions.x, 422.0f );
		rightChain.dimensions= new Vector2(rightChain.dimensions.x, 422.0f);

		iTween.ValueTo(gameObject, iTween.Hash("time", tweenTime, "from", rightChain.dimensions.y, "to", 422,"easetype","linear","onupdate","enlargeChain","onupdatetarget",gameObject));
	}
	
	public void ReturnToStart(float tweenTime)
	{
		leftChain.dimensions= new Vector2(leftChain.dimensions.x, 422.0f );
		rightChain.dimensions= new Vector2(rightChain.dimensions.x, 422.0f);
		
		// Tweens the heights toward startY, the object's world y recorded in Start.
		iTween.ValueTo(gameObject, iTween.Hash("time", tweenTime, "from", rightChain.dimensions.y, "to", startY,"easetype","linear","onupdate","enlargeChain","onupdatetarget",gameObject));
	}
	
	
	/// <summary>
	/// iTween onupdate callback; it receives the current tweened value.
	/// </summary>
	void enlargeChain(float c)
	{

		rightChain.dimensions= new Vector2(rightChain.dimensions.x, c );
		leftChain.dimensions= new Vector2(leftChain.dimensions.x, c);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
