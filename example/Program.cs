// Plays the Unity player's part: the build list, what each scene holds, frames, and taps typed one a
// line: a button's caption, a point "X Y", or on a level scene "crash" or "clear".
using System;
using System.Linq;
using UnityEngine;

Game.Start ();
string line;
while ((line = Console.ReadLine ()) != null)
	Game.Command (line);

public static class Game
{
	static readonly string[] Scenes = new[] { "MainMenu", "LevelSelection" }.Concat (Enumerable.Range (1, 10).Select (i => "Level " + i)).ToArray ();
	static float volume;

	public static void Start ()
	{
		Screen.width = 1280;
		Screen.height = 720;
		Engine.Start (Scenes, Build);
		volume = AudioListener.volume;
		Run ();
	}

	// What each scene file holds; the level scenes hold nothing of these scripts.
	static void Build (int index)
	{
		if (index == 0) {
			GameObject music = new GameObject ("Music", false);
			MuteButton mute = music.AddComponent<MuteButton> ();
			mute.ButtonMute = new Texture2D { name = "ButtonMute" };
			mute.ButtonUnmute = new Texture2D { name = "ButtonUnmute" };
			new GameObject ("Menu").AddComponent<MenuMain> ().musicP = music;
		} else if (index == 1) {
			new GameObject ("Menu").AddComponent<MenuLevelSelection> ();
		}
	}

	public static void Command (string line)
	{
		string[] point = line.Split (' ');
		float x, y;
		if (line == "crash" && Application.loadedLevel > 1) {
			new GameObject ("Crashed").AddComponent<MenuGameOver> ();
		} else if (line == "clear" && Application.loadedLevel > 1) {
			new GameObject ("Cleared").AddComponent<MenuCleared> ();
		} else if (point.Length == 2 && float.TryParse (point[0], out x) && float.TryParse (point[1], out y)) {
			Engine.Tap (x, y);
		} else {
			GUI.Drawn[] buttons = GUI.drawn.Where (d => d.kind == "button" && d.text == line).ToArray ();
			if (buttons.Length == 0)
				Console.WriteLine ("No button \"" + line + "\" here");
			else
				Engine.Tap (buttons[0].rect.x + buttons[0].rect.width / 2, buttons[0].rect.y + buttons[0].rect.height / 2);
		}
		Run ();
	}

	// Runs a frame, and the load it asked for with a frame of the new scene, then prints the screen.
	static void Run ()
	{
		if (Engine.Frame ())
			Engine.Frame ();
		Console.WriteLine ("Scene " + Application.loadedLevel + " " + Scenes[Application.loadedLevel]);
		if (AudioListener.volume != volume)
			Console.WriteLine ("Volume " + (volume = AudioListener.volume));
		foreach (GUI.Drawn d in GUI.drawn.Where (d => d.kind != "label"))
			Console.WriteLine ("  " + d.kind + " \"" + d.text + "\" " + d.rect);
		Console.WriteLine ("  labels: " + string.Join (", ", GUI.drawn.Where (d => d.kind == "label").Select (d => d.text).Distinct ()));
	}
}
