// Stand-in for the Unity engine's core (namespace UnityEngine): objects and components, vectors,
// colour, time, input, logging and scene loading, with the members that src/ and the host call.
// Nothing is drawn; Frame.cs runs the frames.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool mDestroyed;

		// False when null or destroyed, as the engine's objects are.
		public static implicit operator bool(Object o)
		{
			return o != null && !o.mDestroyed;
		}

		// Clones the object with shallow copies of its components into the scene; the original
		// may be a prefab that is kept out of the scene.
		public static GameObject Instantiate(GameObject original)
		{
			GameObject copy = new GameObject(original.name + "(Clone)");
			copy.tag = original.tag;
			copy.transform.position = original.transform.position;
			copy.transform.localScale = original.transform.localScale;
			foreach (Component c in original.mComponents)
			{
				Component clone = (Component)c.MemberwiseClone();
				clone.gameObject = copy;
				copy.mComponents.Add(clone);
			}
			return copy;
		}

		// Takes the object out at the end of the frame; from now on it gets no calls.
		public static void Destroy(Object o)
		{
			o.mDestroyed = true;
			if (o is GameObject go)
			{
				foreach (Component c in go.mComponents)
				{
					c.mDestroyed = true;
				}
			}
			Frame.mDoomed.Add(o);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal List<Component> mComponents = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			Frame.objects.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T();
			c.gameObject = this;
			mComponents.Add(c);
			return c;
		}

		// Also finds a component by an interface it implements.
		public T GetComponent<T>()
		{
			foreach (Component c in mComponents)
			{
				if (c is T found)
				{
					return found;
				}
			}
			return default(T);
		}

		// Calls the named method, private or public, on each component that has it.
		public void SendMessage(string methodName, object value = null)
		{
			foreach (Component c in mComponents.ToArray())
			{
				Frame.Call(c, methodName, value);
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
	}

	public class MonoBehaviour : Component
	{
		internal bool mStarted;

		// The routine steps once a frame, after Update; yield return null waits one frame.
		public void StartCoroutine(IEnumerator routine)
		{
			Frame.mRoutines.Add((this, routine));
		}

		// Calls the named method once that much game time has passed.
		public void Invoke(string methodName, float time)
		{
			Frame.mInvokes.Add((this, methodName, Time.time + time));
		}
	}

	public class AudioClip : Object
	{
	}

	public struct Vector2
	{
		public float x;
		public float y;

		public Vector2(float x, float y)
		{
			this.x = x;
			this.y = y;
		}

		public static Vector2 zero { get { return new Vector2(0, 0); } }
		public static Vector2 up { get { return new Vector2(0, 1); } }

		public static Vector2 operator +(Vector2 a, Vector2 b) { return new Vector2(a.x + b.x, a.y + b.y); }
		public static Vector2 operator -(Vector2 a) { return new Vector2(-a.x, -a.y); }
		public static Vector2 operator *(Vector2 a, float d) { return new Vector2(a.x * d, a.y * d); }
		public static implicit operator Vector3(Vector2 v) { return new Vector3(v.x, v.y, 0); }
		public static implicit operator Vector2(Vector3 v) { return new Vector2(v.x, v.y); }
	}

	public struct Vector3
	{
		public float x;
		public float y;
		public float z;

		public Vector3(float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 zero { get { return new Vector3(0, 0, 0); } }

		public static Vector3 operator +(Vector3 a, Vector3 b) { return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z); }
		public static Vector3 operator -(Vector3 a, Vector3 b) { return new Vector3(a.x - b.x, a.y - b.y, a.z - b.z); }
		public static Vector3 operator *(Vector3 a, float d) { return new Vector3(a.x * d, a.y * d, a.z * d); }

		public static Vector3 Lerp(Vector3 a, Vector3 b, float t)
		{
			return a + (b - a) * Math.Clamp(t, 0f, 1f);
		}

		public static float Distance(Vector3 a, Vector3 b)
		{
			Vector3 d = a - b;
			return (float)Math.Sqrt(d.x * d.x + d.y * d.y + d.z * d.z);
		}
	}

	public struct Color
	{
		public float r;
		public float g;
		public float b;
		public float a;

		public Color(float r, float g, float b, float a)
		{
			this.r = r;
			this.g = g;
			this.b = b;
			this.a = a;
		}
	}

	public static class Mathf
	{
		public const float PI = (float)Math.PI;

		public static float Sin(float f)
		{
			return (float)Math.Sin(f);
		}
	}

	public static class Time
	{
		public static float deltaTime = 1f / 60f;
		public static float time;
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	// Records the requests; the host program acts on them.
	public static class Application
	{
		public static string levelToLoad;
		public static bool quitRequested;

		public static void LoadLevel(string name)
		{
			levelToLoad = name;
		}

		public static void Quit()
		{
			quitRequested = true;
		}
	}

	// The host sets which buttons are held this frame, by name.
	public static class Input
	{
		public static HashSet<string> held = new HashSet<string>();
		internal static HashSet<string> mLastHeld = new HashSet<string>();

		public static bool GetButton(string name)
		{
			return held.Contains(name);
		}

		public static bool GetButtonDown(string name)
		{
			return held.Contains(name) && !mLastHeld.Contains(name);
		}

		public static bool GetButtonUp(string name)
		{
			return !held.Contains(name) && mLastHeld.Contains(name);
		}

		// "Horizontal" is Right held minus Left held, "Vertical" Up minus Down.
		public static float GetAxis(string name)
		{
			if (name == "Horizontal")
			{
				return Held("Right") - Held("Left");
			}
			return name == "Vertical" ? Held("Up") - Held("Down") : 0;
		}

		static float Held(string name)
		{
			return held.Contains(name) ? 1 : 0;
		}
	}
}
