/*
 * Shows the end-of-level screen with Unity's immediate-mode GUI. Start loads the shared skin and
 * textures, picks one of three entries at random, and raises the saved "level" progress to the
 * current build index. OnGUI runs on every GUI event, rebuilds its layout from the screen size,
 * and draws an outlined title plus buttons. The buttons load the next build index or the
 * "MainMenu" scene, or open external pages. "Next Level" is shown only when this scene is not the
 * last one in the build.
 */
using UnityEngine;

public class MenuCleared : MonoBehaviour
{
	
	/// <summary>
	/// OnGUI installs this skin as GUI.skin and edits its font sizes and label colour in place, so
	/// each pass sets them again before drawing instead of relying on what the previous pass left.
	/// </summary>
	private GUISkin gS;
	private Texture2D googlePlayImage;
	private Texture2D gameIcon;

	
	private string gameLink;
	private Texture2D button;
	
	
	/// <summary>
	/// These hold one tenth of the screen width and height in whole pixels, recomputed at the top
	/// of every OnGUI pass so the layout follows resolution changes; for example, 1280x720 gives
	/// 128 and 72.
	/// </summary>
	private int relWidth;
	private int relHeight;

	void Start ()
	{
		gS = Resources.Load ("TP", typeof(GUISkin)) as GUISkin;
		googlePlayImage = Resources.Load ("ButtonGPlay", typeof(Texture2D)) as Texture2D;
		button = Resources.Load ("Button", typeof(Texture2D)) as Texture2D;
		
		// Integer Random.Range excludes its upper bound, so luck is 1, 2 or 3 and exactly one case
		// below sets gameLink.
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
		// The resource name is the number followed by a space; for example, luck 2 loads "2 ".
		gameIcon = Resources.Load (luck + " ", typeof(Texture2D)) as Texture2D;
		
		// Clearing "Level N" (build index N + 1) opens tile N + 1; clearing an earlier level never
		// closes one.
		if (Application.loadedLevel > PlayerPrefs.GetInt ("level"))
			PlayerPrefs.SetInt ("level", Application.loadedLevel);
	}
	
	void OnGUI ()
	{
		GUI.skin = gS;
		GUI.skin.label.fontSize = (int)(0.035f * Screen.width);
		GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
		
		relWidth = (int)(Screen.width * 0.1f);
		relHeight = (int)(Screen.height * 0.1f);

		// Whichever branch runs sets title: any build index before the last counts as a regular
		// level, and the last one gets the all-cleared text with Main Menu moved up into the top
		// slot.
		string title;

		//Show Next Level And Main Menu If The Level We Just Beat Wasn't The Last Level
		if (Application.loadedLevel < (Application.levelCount - 1)) {
			//Next Level
			GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 3, relWidth * 2, relWidth * 0.72f), button);
			
			//Draw Shadow
			gS.label.normal.textColor = Color.black;
			// Four black copies shifted 2 pixels diagonally form an outline, and the button below
			// draws the same text over them because later GUI calls paint on top of earlier ones.
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 3 + 2, relWidth * 2, relWidth * 0.72f), "Next Level");
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 3 - 2, relWidth * 2, relWidth * 0.72f), "Next Level");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 3 - 2, relWidth * 2, relWidth * 0.72f), "Next Level");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 3 + 2, relWidth * 2, relWidth * 0.72f), "Next Level");
			
			// The button shares the texture's rect, and its height is relWidth * 0.72 so it keeps
			// its shape; at relWidth 128 it is about 92 pixels tall. The click loads the next
			// scene in build order.
			if (GUI.Button (new Rect (relWidth * 4, relHeight * 3, relWidth * 2, relWidth * 0.72f), "Next Level")) {
				Application.LoadLevel (Application.loadedLevel + 1);
			}
		
			//Main Menu
			GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 5.8f, relWidth * 2, relWidth * 0.72f), button);
			
			//Draw Shadow
			gS.label.normal.textColor = Color.black;
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 5.8f + 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 5.8f - 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 5.8f - 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 5.8f + 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			
			if (GUI.Button (new Rect (relWidth * 4, relHeight * 5.8f, relWidth * 2, relWidth * 0.72f), "Main Menu")) {
				Application.LoadLevel ("MainMenu");
			}
			
			
			// The shown number is the build index minus one, so build index 3 reads "Cleared Level
			// 2", the same offset Start uses when it stores progress.
			title = "Cleared Level " + (Application.loadedLevel - 1);
		} else {
			//Main Menu
			GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 3, relWidth * 2, relWidth * 0.72f), button);
			
			//Draw Shadow
			gS.label.normal.textColor = Color.black;
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 3 + 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 3 - 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 3 - 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 3 + 2, relWidth * 2, relWidth * 0.72f), "Main Menu");
			
			if (GUI.Button (new Rect (relWidth * 4, relHeight * 3, relWidth * 2, relWidth * 0.72f), "Main Menu")) {
				Application.LoadLevel ("MainMenu");
			}
			
			
			title = "Cleared All Levels";
		}
			// The title reuses the outline pattern at double the button font size, and the size
			// goes back down afterwards because every later call in this pass uses the same skin.
			GUI.skin.label.fontSize = (int)(0.07f * Screen.width);
			
			gS.label.normal.textColor = Color.black;
			GUI.Label (new Rect (relWidth * 2 - 2, relHeight * 1 + 2, relWidth * 6, relHeight * 1.5f), title);
			GUI.Label (new Rect (relWidth * 2 - 2, relHeight * 1 - 2, relWidth * 6, relHeight * 1.5f), title);
			GUI.Label (new Rect (relWidth * 2 + 2, relHeight * 1 - 2, relWidth * 6, relHeight * 1.5f), title);
			GUI.Label (new Rect (relWidth * 2 + 2, relHeight * 1 + 2, relWidth * 6, relHeight * 1.5f), title);
			
			// Only the main title copy is yellow; every other label block sets black first, so
			// this colour doesn't carry into the outlines.
			gS.label.normal.textColor = Color.yellow;
			GUI.Label (new Rect (relWidth * 2, relHeight * 1, relWidth * 6, relHeight * 1.5f), title);
			
			GUI.skin.label.fontSize = (int)(0.035f * Screen.width);
			GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
			
			//More Games
			GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 4.4f, relWidth * 2, relWidth * 0.72f), button);
			
			//Draw Shadow
			gS.label.normal.textColor = Color.black;
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 4.4f + 2, relWidth * 2, relWidth * 0.72f), "More Games");
			GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 4.4f - 2, relWidth * 2, relWidth * 0.72f), "More Games");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 4.4f - 2, relWidth * 2, relWidth * 0.72f), "More Games");
			GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 4.4f + 2, relWidth * 2, relWidth * 0.72f), "More Games");
			
			// More Games sits at 4.4 tenths of the height, between the slots at 3 and 5.8, so it
			// keeps its position in both branches.
			if (GUI.Button (new Rect (relWidth * 4, relHeight * 4.4f, relWidth * 2, relWidth * 0.72f), "More Games")) {
				Application.OpenURL ("http://zalnetor.com/");
			}
			// This button has no text and is drawn before the badge texture, so the texture covers
			// it while the button still receives the click.
			if (GUI.Button (new Rect (relWidth * 4, relHeight * 7.2f, relWidth * 2, relWidth * 0.72f), "")) {
				Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ZalneTor.ToonParking");
			}
			GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 7.2f, relWidth * 2, relWidth * 0.72f), googlePlayImage);
	
		}
}
