using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The host: starts the menu scene and plays from typed lines. A line names the buttons held and
/// optionally xN, the number of frames to run with them; "click play" and "click quit" press the
/// menu's buttons. After each line the scene is printed.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scenes.Load("MainMenu");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length == 2 && words[0] == "click")
			{
				foreach (GameObject go in Frame.objects.ToArray())
				{
					if (go.GetComponent<MainMenuController>())
					{
						go.SendMessage(words[1] == "quit" ? "OnPressQuit" : "OnPressPlay");
					}
				}
				LoadRequested();
			}
			else
			{
				int frames = 1;
				Input.held = new HashSet<string>();
				foreach (string word in words)
				{
					if (word.StartsWith("x") && int.TryParse(word.Substring(1), out int count))
					{
						frames = count;
					}
					else
					{
						Input.held.Add(word);
					}
				}
				for (int i = 0; i < frames && !Application.quitRequested; i++)
				{
					Frame.Step();
					LoadRequested();
				}
			}
			if (Application.quitRequested)
			{
				Console.WriteLine("quit");
				return;
			}
			Print();
		}
	}

	static void LoadRequested()
	{
		if (Application.levelToLoad != null)
		{
			Scenes.Load(Application.levelToLoad);
		}
	}

	static void Print()
	{
		foreach (GameObject go in Frame.objects)
		{
			Transform t = go.transform;
			string text = $"{go.name} {t.position.x:0.#} {t.position.y:0.#} scale {t.localScale.x:0.##} {t.localScale.y:0.##}";
			Player player = go.GetComponent<Player>();
			tk2dSprite sprite = go.GetComponent<tk2dSprite>();
			Rigidbody2D body = go.GetComponent<Rigidbody2D>();
			tk2dTiledSprite tiled = go.GetComponent<tk2dTiledSprite>();
			tk2dSpriteAnimator animator = go.GetComponent<tk2dSpriteAnimator>();
			text += player ? $" selected {player.mSelected}" : "";
			text += sprite ? $" flipX {sprite.FlipX} alpha {sprite.color.a:0.##}" : "";
			text += body ? $" kinematic {body.isKinematic}" : "";
			text += tiled ? $" height {tiled.dimensions.y:0.#}" : "";
			text += animator ? $" clip {animator.currentClip}" : "";
			Console.WriteLine(text);
		}
	}
}
