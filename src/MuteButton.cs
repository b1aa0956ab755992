/*
 * Draws a mute toggle in the top-right corner and, on scenes other than the first two while time
 * runs at normal speed, a "More Games" button that opens an external page. Start loads the skin
 * and textures from Resources, and OnGUI redraws both controls on every GUI pass, sizing them from
 * the current screen.
 */
using UnityEngine;

public class MuteButton : MonoBehaviour {

    public Texture2D ButtonMute;
    public Texture2D ButtonUnmute;
    private bool muted = false;
    private Texture2D icon;
    private GUISkin gS;
    private Texture2D googlePlayImage;
    private Texture2D button;
    private int relWidth;
    private int relHeight;
	// Use this for initialization
	void Start () {
        gS = Resources.Load("TP", typeof(GUISkin)) as GUISkin;
        icon = ButtonMute;
        googlePlayImage = Resources.Load("ButtonGPlay", typeof(Texture2D)) as Texture2D;
        button = Resources.Load("Button", typeof(Texture2D)) as Texture2D;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnGUI()
    {

        GUI.skin = gS;
        // Font size is 3.5% of screen width, so a 1080-pixel-wide screen gives 37.
        GUI.skin.button.fontSize = (int)(0.035f * Screen.width);
        GUI.skin.label.fontSize = (int)(0.035f * Screen.width);

        // One tenth of each screen side; at 1080 wide the "More Games" button becomes 216 by
        // 77.76.
        relWidth = (int)(Screen.width * 0.1f);
        relHeight = (int)(Screen.height * 0.1f);

        GUI.DrawTexture(new Rect(Screen.width - 50, 10, 40, 40), icon);
        // Zero alpha hides the button face, so only the icon shows while the same rect still takes
        // clicks.
        GUI.color = new Color(1, 1, 1, 0);
        
        if (GUI.Button(new Rect(Screen.width - 50, 10, 40, 40), ""))
        {
            muted = !muted;
            if (muted)
            {
                // AudioListener.volume is global, so this silences every sound.
                AudioListener.volume = 0;
                icon = ButtonUnmute;
            }
            else
            {
                AudioListener.volume = 1;
                icon = ButtonMute;
            }

        }
        // Restores full opacity so later drawing is visible.
        GUI.color = new Color(1, 1, 1, 1);
        
        // A timeScale other than 1 hides the button.
        if (Application.loadedLevel != 0 && Application.loadedLevel != 1 && Time.timeScale == 1)
        {
            GUI.DrawTexture(new Rect(relWidth * 0, relHeight * 0, relWidth * 2, relWidth * 0.72f), button);

            // Black labels shifted 2 pixels diagonally form an outline behind the button text.
            gS.label.normal.textColor = Color.black;
            GUI.Label(new Rect(relWidth * 0 - 2, relHeight * 0 + 2, relWidth * 2, relWidth * 0.72f), "More Games");

            GUI.Label(new Rect(relWidth * 0 - 2, relHeight * 0 - 2, relWidth * 2, relWidth * 0.72f), "More Games");

            GUI.Label(new Rect(relWidth * 0 + 2, relHeight * 0 - 2, relWidth * 2, relWidth * 0.72f), "More Games");
            GUI.Label(new Rect(relWidth * 0 + 2, relHeight * 0 + 2, relWidth * 2, relWidth * 0.72f), "More Games");

            if (GUI.Button(new Rect(relWidth * 0, relHeight * 0, relWidth * 2, relWidth * 0.72f), "More Games"))
            {
                Application.OpenURL("http://zalnetor.com/");
            }
        }
    }
}
