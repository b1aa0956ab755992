/*
 * Runs the main menu. Start loads the shared skin and textures, makes sure one persistent music
 * object exists, and picks one of three entries at random. OnGUI draws the logo and a column of
 * buttons, sized from the screen each pass, that open the "LevelSelection" scene or external
 * pages.
 */
using UnityEngine;

public class MenuMain : MonoBehaviour
{
	/// <summary>
	/// Start instantiates this prefab whenever no copy is found, so it has to be assigned.
	/// </summary>
	public GameObject musicP;

	private GUISkin gS;
	private Texture2D googlePlayImage;
	private Texture2D logo;
	private Texture2D gameIcon;
	private string gameLink;
	private Texture2D button;

	private int relWidth;
	private int relHeight;

	void Start ()
	{
		gS = Resources.Load ("TP", typeof(GUISkin)) as GUISkin;
		googlePlayImage = Resources.Load ("ButtonGPlay", typeof(Texture2D)) as Texture2D;
		logo = Resources.Load ("Logo", typeof(Texture2D)) as Texture2D;
		
		// DontDestroyOnLoad below lets a copy from an earlier visit survive scene loads, and this
		// name lookup finds it so returning here doesn't start a second copy.
		GameObject playingMusic = GameObject.Find("Music(Clone)");
		
		if (playingMusic == null) {
			GameObject music = Instantiate (musicP, Vector3.zero, Quaternion.identity) as GameObject;
			DontDestroyOnLoad (music);
		}
	
	// The integer overload excludes 4, so one of the three cases always runs.
	int luck = Random.Range (1, 4);
		
		switch (luck) {
		case 1:
			gameLink = "market://details?id=com.ZalneTor.CrashitSmashit2";
			break;
		case 2:
			gameLink = "market://details?id=com.ZalneTor.TheParkingDead";
			break;
		case 3:
			gameLink = "market://details?id=com.ZalneTor.DiggerParkingSim";
			break;
		}
		gameIcon = Resources.Load (luck + " ", typeof(Texture2D)) as Texture2D;
		
		button = Resources.Load ("Button", typeof(Texture2D)) as Texture2D;
	}

	void OnGUI ()
	{
		GUI.skin = gS;
		
		GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
		GUI.skin.label.fontSize = (int)(0.035f * Screen.width);
		
		relWidth = (int)(Screen.width * 0.1f);
		relHeight = (int)(Screen.height * 0.1f);
		
		// The logo height is tied to relWidth like the buttons, so the image keeps its
		// proportions; with relWidth 128 it is 1024 by about 279 pixels.
		GUI.DrawTexture (new Rect (relWidth * 1, relHeight * 0.5f, relWidth * 8, relWidth * 2.18f), logo);

		//Draw Play Button
		GUI.DrawTexture (new Rect (relWidth * 2, relHeight * 4.5f, relWidth * 2, relWidth * 0.72f), button);
		
		//Draw Shadow
		gS.label.normal.textColor = Color.black;
		GUI.Label (new Rect (relWidth * 2 - 2, relHeight * 4.5f + 2, relWidth * 2, relWidth * 0.72f), "Play");
		GUI.Label (new Rect (relWidth * 2 - 2, relHeight * 4.5f - 2, relWidth * 2, relWidth * 0.72f), "Play");
		GUI.Label (new Rect (relWidth * 2 + 2, relHeight * 4.5f - 2, relWidth * 2, relWidth * 0.72f), "Play");
		GUI.Label (new Rect (relWidth * 2 + 2, relHeight * 4.5f + 2, relWidth * 2, relWidth * 0.72f), "Play");
		
		// Play goes to level selection rather than to a level, so the stored progress decides what
		// can be played.
		if (GUI.Button (new Rect (relWidth * 2, relHeight * 4.5f, relWidth * 2, relWidth * 0.72f), "Play")) {
			Application.LoadLevel ("LevelSelection");
		}
		
		//More Games
		GUI.DrawTexture (new Rect (relWidth * 2, relHeight * 5.9f, relWidth * 2, relWidth * 0.72f), button);
		
		//Draw Shadow
		gS.label.normal.textColor = Color.black;
		GUI.Label (new Rect (relWidth * 2 - 2, relHeight * 5.9f + 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 2 - 2, relHeight * 5.9f - 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 2 + 2, relHeight * 5.9f - 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 2 + 2, relHeight * 5.9f + 2, relWidth * 2, relWidth * 0.72f), "More Games");
		
		if (GUI.Button (new Rect (relWidth * 2, relHeight * 5.9f, relWidth * 2, relWidth * 0.72f), "More Games")) {
			Application.OpenURL ("http://zalnetor.com/");
		}
		// The empty button catches clicks on the store badge, which is drawn after it and covers
		// it; at 7.3 tenths it sits below More Games at 5.9.
		if (GUI.Button (new Rect (relWidth * 2, relHeight * 7.3f, relWidth * 2, relWidth * 0.72f), "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ZalneTor.ToonParking");
		}
		
		GUI.DrawTexture (new Rect (relWidth * 2, relHeight * 7.3f, relWidth * 2, relWidth * 0.72f), googlePlayImage);
	}
}
