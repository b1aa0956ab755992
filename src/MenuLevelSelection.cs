/*
 * Draws the level-select screen: ten numbered tiles laid out left to right and wrapped into rows,
 * then a bottom row with a store badge, Back and More Games. Each tile is either a button that
 * loads the scene "Level N" or a locked picture. Unlocking depends on the "level" value that the
 * level-cleared screen stores in PlayerPrefs, read again on every GUI pass.
 */
using UnityEngine;

public class MenuLevelSelection : MonoBehaviour
{
	
	private GUISkin gS;
	private Texture2D googlePlayImage;
	private Texture2D lockedLevel;
	private Texture2D level;
	
	private Texture2D button;
	
	
	private int relWidth;
	private int relHeight;
	
	void Start ()
	{
		gS = Resources.Load ("TP", typeof(GUISkin)) as GUISkin;
		googlePlayImage = Resources.Load ("ButtonGPlay", typeof(Texture2D)) as Texture2D;
		lockedLevel = Resources.Load ("LockedLevel", typeof(Texture2D)) as Texture2D;
		level = Resources.Load ("Level", typeof(Texture2D)) as Texture2D;
		button = Resources.Load ("Button", typeof(Texture2D)) as Texture2D;
	}

	void Update ()
	{

	}

	void OnGUI ()
	{
		GUI.skin = gS;
		GUI.skin.button.fontSize = (int)(0.04f * Screen.width);
		GUI.skin.label.fontSize = (int)(0.05f * Screen.width);
		
		relWidth = (int)(Screen.width * 0.1f);
		relHeight = (int)(Screen.height * 0.1f);
		
		
		// The grid starts 2.85 tenths across and one tenth down; with steps of 1.1 tenths, tiles
		// sit at about 2.85, 3.95, 5.05 and 6.15 before x reaches 7.
		int x = (int)(relWidth * 2.85f);
		int y = relHeight * 1;
		
		// GetInt returns 0 for a key that was never written, so on a fresh install only tile 1
		// opens.
		int savedLevel = PlayerPrefs.GetInt ("level");

		for (int j = 1; j<=10; j++) {

			// Tile 1 is always open, and tile j opens once the stored build index is at least j;
			// for example, a stored 3 opens tiles 1 to 3.
			if( j == 1 || savedLevel >= j){
				GUI.enabled = true;
				
				GUI.DrawTexture (new Rect (x, y, relWidth, relWidth), level);
				
				// Only the tile numbers use this larger button font, and it drops back to 0.04
				// after the button so each tile starts from the same state.
				GUI.skin.button.fontSize = (int)(0.05f * Screen.width);
				gS.label.normal.textColor = Color.black;
				GUI.Label (new Rect (x - 2, y + 2, relWidth, relWidth), "" + j);
				GUI.Label (new Rect (x - 2, y - 2, relWidth, relWidth), "" + j);
				GUI.Label (new Rect (x + 2, y - 2, relWidth, relWidth), "" + j);
				GUI.Label (new Rect (x + 2, y + 2, relWidth, relWidth), "" + j);
				
				if (GUI.Button (new Rect (x, y, relWidth, relWidth), "" + j)) {
					Application.LoadLevel ("Level " + j);
				}
				
				GUI.skin.button.fontSize = (int)(0.04f * Screen.width);
				
			} else {
				// A locked tile draws only its picture, with no button, so it can't be clicked.
				GUI.DrawTexture (new Rect (x, y, relWidth, relWidth), lockedLevel);
			}
			
			
			x += (int)(relWidth * 1.1f);
			// After the fourth tile x passes 7 tenths, so ten tiles form rows of 4, 4 and 2, each
			// row two tenths of the height below the previous one.
			if (x >= (relWidth * 7)) {
				x = (int)(relWidth * 2.85f);
				y += relHeight * 2;
			}
		}
		
		
		// Both sizes return to the 0.035 used by the bottom-row buttons.
		GUI.skin.label.fontSize = (int)(0.035f * Screen.width);
		GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
		
		GUI.enabled = true;
		
		
		//Back To Main Menu
		GUI.DrawTexture (new Rect (relWidth * 4, relHeight * 7, relWidth * 2, relWidth * 0.72f), button);
		
		//Draw Shadow
		gS.label.normal.textColor = Color.black;
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 7 + 2, relWidth * 2, relWidth * 0.72f), "Back");
		GUI.Label (new Rect (relWidth * 4 - 2, relHeight * 7 - 2, relWidth * 2, relWidth * 0.72f), "Back");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 7 - 2, relWidth * 2, relWidth * 0.72f), "Back");
		GUI.Label (new Rect (relWidth * 4 + 2, relHeight * 7 + 2, relWidth * 2, relWidth * 0.72f), "Back");
		
		if (GUI.Button (new Rect (relWidth * 4, relHeight * 7, relWidth * 2, relWidth * 0.72f), "Back")) {
			Application.LoadLevel ("MainMenu");
		}
		
		//More Games
		GUI.DrawTexture (new Rect (relWidth * 6, relHeight * 7, relWidth * 2, relWidth * 0.72f), button);
		
		//Draw Shadow
		gS.label.normal.textColor = Color.black;
		GUI.Label (new Rect (relWidth * 6 - 2, relHeight * 7 + 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 6 - 2, relHeight * 7 - 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 6 + 2, relHeight * 7 - 2, relWidth * 2, relWidth * 0.72f), "More Games");
		GUI.Label (new Rect (relWidth * 6 + 2, relHeight * 7 + 2, relWidth * 2, relWidth * 0.72f), "More Games");
		
		if (GUI.Button (new Rect (relWidth * 6, relHeight * 7, relWidth * 2, relWidth * 0.72f), "More Games")) {
			Application.OpenURL ("http://zalnetor.com/");
		}
		// The bottom row has the store badge on the left, Back in the middle and More Games on the
		// right; the badge texture is drawn after this empty button so it covers it.
		if (GUI.Button (new Rect (relWidth * 2, relHeight * 7, relWidth * 2, relWidth * 0.72f), "")) {
			Application.OpenURL ("https://play.google.com/store/apps/details?id=com.ZalneTor.ToonParking");
		}
		GUI.DrawTexture (new Rect (relWidth * 2, relHeight * 7, relWidth * 2, relWidth * 0.72f), googlePlayImage);
	}
}
