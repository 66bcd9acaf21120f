// Stand-in for 2D Toolkit's sprite, tiled sprite and sprite animator: they hold what src/ sets,
// and nothing is drawn.
using UnityEngine;

public class tk2dSprite : Component
{
	public bool FlipX;
	public Color color = new Color(1, 1, 1, 1);
}

public class tk2dTiledSprite : Component
{
	public Vector2 dimensions;
}

public class tk2dSpriteAnimator : Component
{
	// The length of every clip, set by the scene.
	public float clipLength = 1;
	public string currentClip;
	private float mStartTime;

	public void Play(string clip)
	{
		currentClip = clip;
		mStartTime = Time.time;
	}

	public bool IsPlaying(string clip)
	{
		return currentClip == clip && Time.time - mStartTime < clipLength;
	}
}
