/*
 * Shows the crash screen. Start loads the same skin and textures as the other menus and picks one
 * of three entries at random. OnGUI draws an outlined "Crashed" title and buttons that reload the
 * current scene, load "MainMenu" or open external pages. Nothing is written to PlayerPrefs here,
 * so a crash leaves stored progress unchanged.
 */
using UnityEngine;

public class MenuGameOver : MonoBehaviour
{
	
	private GUISkin gS;
	private Texture2D googlePlayImage;
	private Texture2D button;
	private Texture2D gameIcon;
	
	private string gameLink;
	
	private int relWidth;
	private int relHeight;
	
	void Start ()
	{
		gS = Resources.Load ("TP", typeof(GUISkin)) as GUISkin;
		googlePlayImage = Resources.Load ("ButtonGPlay", typeof(Texture2D)) as Texture2D;
		button = Resources.Load ("Button", typeof(Texture2D)) as Texture2D;
		
		// luck is 1, 2 or 3 because the integer overload of Random.Range excludes 4; the same
		// value also names the icon resource, with a trailing space.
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
	}
	
	void OnGUI ()
	{
		GUI.skin = gS;
		GUI.skin.button.fontSize = (int)(0.04f * Screen.width);
		// The title is drawn at twice the 0.035 size of the buttons; both sizes are set back to 0.035
		// before the buttons because the skin is shared.
		GUI.skin.label.fontSize = (int)(0.07f * Screen.width);
		
		// These are recomputed on every GUI event; for example, a 1920x1080 screen gives 192 and
		// 108, so the title box spans x 576 to 1344.
		relWidth = (int)(Screen.width * 0.1f);
		relHeight = (int)(Screen.height * 0.1f);
		
		//Lose Menu
		gS.label.normal.textColor = Color.black;
		// The title box starts at 3 tenths of the width and is 4 tenths wide, which centres it.
		// The four black copies shifted 2 pixels form the outline before the yellow copy lands on
		// top.
		GUI.Label (new Rect (relWidth * 3 - 2, relHeight * 1 + 2, relWidth * 4, relHeight * 1.5f), "Crashed");
		GUI.Label (new Rect (relWidth * 3 - 2, relHeight * 1 - 2, relWidth * 4, relHeight * 1.5f), "Crashed");
		GUI.Label (new Rect (relWidth * 3 + 2, relHeight * 1 - 2, relWidth * 4, relHeight * 1.5f), "Crashed");
		GUI.Label (new Rect (relWidth * 3 + 2, relHeight * 1 + 2, relWidth * 4, relHeight * 1.5f), "Crashed");
		
		gS.label.normal.textColor = Color.yellow;
		GUI.Label (new Rect (relWidth * 3, relHeight * 1, relWidth * 4, relHeight * 1.5f), "Crashed");
		
		GUI.skin.label.fontSize = (int)(0.035f * Screen.width);
		GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
		
		//Retry
		GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 3, relWidth * 2, relWidth * 0.72f), button);
		
		//Draw Shadow
		gS.label.normal.textColor = Color.black;
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 3 + 2, relWidth * 2, relWidth * 0.72f), "Retry");
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 3 - 2, relWidth * 2, relWidth * 0.72f), "Retry");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 3 - 2, relWidth * 2, relWidth * 0.72f), "Retry");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 3 + 2, relWidth * 2, relWidth * 0.72f), "Retry");
		
		// Loading the current build index restarts this scene from the beginning.
		if (GUI.Button (new Rect (relWidth * 4, relHeight * 3, relWidth * 2, relWidth * 0.72f), "Retry")) {
			Application.LoadLevel (Application.loadedLevel);
		}
		
		//Main Menu
		GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 5.8f, relWidth * 2, relWidth * 0.72f), button);
		
		//Draw Shadow
		gS.label.normal.textColor = Color.black;
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 5.8f + 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 5.8f - 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 5.8f - 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 5.8f + 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
		
		// On screen the buttons run top to bottom as Retry at 3, More Games at 4.4, Main Menu at
		// 5.8 and the store badge at 7.2, whatever their order in the code.
		if (GUI.Button (new Rect (relWidth * 4, relHeight * 5.8f, relWidth * 2, relWidth * 0.72f), "Main Menu")) {
			Application.LoadLevel ("MainMenu");
		}
		
		
		
		
		//More Games
		GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 4.4f, relWidth * 2, relWidth * 0.72f), button);
		
		//Draw Shadow
		gS.label.normal.textColor = Color.black;
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 4.4f + 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 4.4f - 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 4.4f - 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 4.4f + 2, relWidth * 2, relWidth * 0.72f), "More Games");
		
		if (GUI.Button (new Rect (relWidth * 4, relHeight * 4.4f, relWidth * 2, relWidth * 0.72f), "More Games")) {
			Application.OpenURL ("http://zalnetor.com/");
		}
		// The texture drawn after this empty-text button covers its graphics, while the button
		// itself still handles the click.
		if (GUI.Button (new Rect (relWidth * 4, relHeight * 7.2f, relWidth * 2, relWidth * 0.72f), "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ZalneTor.ToonParking");
		}
		
		GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 7.2f, relWidth * 2, relWidth * 0.72f), googlePlayImage);
	}
}
