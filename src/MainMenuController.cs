/*
 * Runs the main menu sequence. After 5 s the splash fades, then the logo slides in, then play and
 * quit slide in. Only after play's tween completes do the play and quit handlers act. Play loads
 * MainScene; quit exits the application.
 */
using UnityEngine;

public class MainMenuController : MonoBehaviour {
	
	public tk2dSprite splash;
	public tk2dSprite overlay;
	public tk2dSprite logo;
	public tk2dSprite play;
	public tk2dSprite quit;
	
	public float splashFadeTime = 0.05f;
	
	private bool playenabled;
	
	private bool startgame;
		
	public AudioClip clip;
	
	private float timer;
	private bool logoshown;
	private bool sceneStarted;
	
	// Use this for initialization
	void Start () 
	{
		timer = 0;
		sceneStarted = true;
	}
	
	private void DimmOverlay()
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if(sceneStarted)
		{
			if(!logoshown)
			{
				timer += Time.deltaTime;
				
				if(timer > 5.0f)
				{
					// Alpha drops by deltaTime*splashFadeTime per frame; with the default 0.05, a
					// full fade from 1 takes 20 s.
					splash.color = new Color(splash.color.r, splash.color.g, splash.color.b, splash.color.a - Time.deltaTime * splashFadeTime);
					
					if(splash.color.a <= 0.0f)
					{
						// StartLogoAnimation sets logoshown, so this branch stops running after
						// the fade.
						timer = 0;	
						StartLogoAnimation();
					}
						
				}	
			}
		}	
	}
	
	void StartLogoAnimation()
	{

		logoshown = true;
		iTween.MoveTo(logo.gameObject, iTween.Hash("x", 0f, "y", 240f, "time", 0.4f, "easetype", "easeOutBack", "oncomplete", "StartMenuAnimation", "oncompletetarget", gameObject));
		
	}
	
	void StartMenuAnimation()
	{
		iTween.MoveTo(play.gameObject, iTween.Hash("x", 0f, "y", -77.0f, "time", 0.4f, "easetype", "easeOutBack", "oncomplete", "EnablePlay", "oncompletetarget", gameObject));
		iTween.MoveTo(quit.gameObject, iTween.Hash("x", 0f, "y", -359.4f, "time", 0.4f, "easetype", "easeOutBack"));
	}
	
	void EnablePlay()
	{
		playenabled = true;	
	}
	
	void OnPressPlay()
	{
		if(playenabled == true)
		{
			StartGame();
			// Clearing playenabled stops a second press from loading the scene again.
			playenabled = false;
			startgame = true;
		}

	}

	void StartGame()
	{
		Application.LoadLevel("MainScene");	
	}
	
	void OnPressQuit()
	{
		if(playenabled == true)
		{
			Application.Quit();
		}
	}
	
}
