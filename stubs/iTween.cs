// Small working replacement for the iTween library: each tween is an iTween component on the
// tweened object, stepped by the frame. Only the calls and keys that src/ uses; every ease but
// easeOutBack is linear.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public enum EaseType { linear, easeOutBack }
	public enum LoopType { none, loop }

	private Hashtable mArgs;
	private bool mScale;
	private bool mPunch;
	// What the tween adds to the position or scale over its whole time.
	private Vector3 mChange;
	private float mElapsed;
	private float mDone;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	// x, y: a world position; a missing axis is kept.
	public static void MoveTo(GameObject target, Hashtable args)
	{
		Launch(target, args, target.transform.position, false, false);
	}

	// x, y: offsets.
	public static void MoveBy(GameObject target, Hashtable args)
	{
		Launch(target, args, Vector3.zero, false, false);
	}

	public static void ScaleTo(GameObject target, Hashtable args)
	{
		Launch(target, args, target.transform.localScale, true, false);
	}

	// The scale is pushed out by x, y and back to where it was.
	public static void PunchScale(GameObject target, Hashtable args)
	{
		Launch(target, args, Vector3.zero, true, true);
	}

	// Sends onupdate with the current value between from and to.
	public static void ValueTo(GameObject target, Hashtable args)
	{
		Launch(target, args, target.transform.position, false, false);
	}

	public static void Stop(GameObject target)
	{
		foreach (Component c in target.mComponents)
		{
			if (c is iTween)
			{
				Destroy(c);
			}
		}
	}

	static void Launch(GameObject target, Hashtable args, Vector3 from, bool scale, bool punch)
	{
		iTween tween = target.AddComponent<iTween>();
		tween.mArgs = args;
		tween.mScale = scale;
		tween.mPunch = punch;
		tween.mChange = new Vector3(Number(args, "x", from.x) - from.x, Number(args, "y", from.y) - from.y, 0);
	}

	static float Number(Hashtable args, string key, float fallback)
	{
		return args[key] == null ? fallback : Convert.ToSingle(args[key]);
	}

	void Update()
	{
		float time = Number(mArgs, "time", 1);
		mElapsed = Math.Min(mElapsed + Time.deltaTime, time);
		float eased = Ease(mElapsed / time);
		float done = mPunch ? Mathf.Sin(eased * Mathf.PI) : eased;
		// Adds only this frame's share, so that other movement of the object is kept.
		Vector3 step = mChange * (done - mDone);
		mDone = done;
		if (mScale)
		{
			transform.localScale += step;
		}
		else
		{
			transform.position += step;
		}
		if (mArgs["onupdate"] != null)
		{
			float from = Number(mArgs, "from", 0);
			Message("onupdate", from + (Number(mArgs, "to", 0) - from) * eased);
		}
		if (mElapsed >= time)
		{
			if (Convert.ToString(mArgs["looptype"]) == "loop")
			{
				mElapsed = 0;
				mDone = 0;
				return;
			}
			Destroy(this);
			if (mArgs["oncomplete"] != null)
			{
				Message("oncomplete", null);
			}
		}
	}

	// Sends the message named under key to its target, or to the tweened object when none is given.
	void Message(string key, object value)
	{
		GameObject target = (GameObject)mArgs[key + "target"] ?? gameObject;
		target.SendMessage((string)mArgs[key], value);
	}

	float Ease(float t)
	{
		if (Convert.ToString(mArgs["easetype"]) == "easeOutBack")
		{
			t -= 1;
			return 1 + 2.70158f * t * t * t + 1.70158f * t * t;
		}
		return t;
	}
}
