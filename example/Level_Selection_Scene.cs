/*
 * Builds the level selection screen by hand on the simulated engine. It loads the scene name, adds
 * an AudioScript with three sources and a Level_Selection_Script with ten buttons, ten locks and a
 * loading bar, then runs Start. Main seeds PlayerPrefs from key=value arguments, opens the screen,
 * prints its state and acts on one press.
 */
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class Level_Selection_Scene {

	public static Level_Selection_Script Open () {
		// This must come first: loading a scene empties the list of objects that frames update, so
		// anything created before it would be dropped.
		SceneManager.LoadScene ("Level_Selection_Scene");
		GameObject holder = new GameObject ("Script_Holder");
		AudioScript audio = holder.AddComponent<AudioScript> ();
		audio.music_Source = holder.AddComponent<AudioSource> ();
		audio.click_Source = holder.AddComponent<AudioSource> ();
		audio.loading_Source = holder.AddComponent<AudioSource> ();
		Level_Selection_Script script = holder.AddComponent<Level_Selection_Script> ();
		script.Level_Buttons = new GameObject [10];
		script.Locks = new GameObject [10];
		for (int i = 0; i < 10; i++) {
			script.Level_Buttons [i] = new GameObject ("Level_Button");
			script.Level_Buttons [i].AddComponent<Button> ();
			script.Locks [i] = new GameObject ("Lock");
		}
		script.Loading_Image = new GameObject ("Loading_Image");
		script.Loading_Bar = script.Loading_Image.AddComponent<Image> ();
		// Start is called by hand because the stub engine's frames send only Update.
		script.SendMessage ("Start");
		return script;
	}

	public static float Run_Until_Scene_Loads () {
		float start = Time.time;
		// The loop is capped at 5000 frames of 0.02 seconds, so at most 100 simulated seconds, and
		// stops once the scene name changes.
		for (int i = 0; i < 5000 && SceneManager.GetActiveScene ().name == "Level_Selection_Scene"; i++) {
			Engine.Frame ();
		}
		return Time.time - start;
	}

	static void Main (string[] args) {
		foreach (string[] pair in args.Where (a => a.Contains ('=')).Select (a => a.Split ('='))) {
			PlayerPrefs.SetInt (pair [0], int.Parse (pair [1]));
		}
		Level_Selection_Script script = Open ();
		for (int i = 0; i < 10; i++) {
			Console.WriteLine ("level " + (i + 1) + ": " + (script.Locks [i].activeSelf ? "locked" : "open"));
		}
		Console.WriteLine ("music playing: " + script.audio_Obj.music_Source.isPlaying + ", volume: " + AudioListener.volume + ", quality level: " + QualitySettings.GetQualityLevel ());
		string press = args.LastOrDefault (a => !a.Contains ('='));
		if (press == null) {
			return;
		}
		if (press == "back") {
			script.Back_Button_Pressed ();
		} else if (int.TryParse (press, out int level) && script.Level_Buttons [level - 1].GetComponent<Button> ().enabled) {
			script.LoadLevel (level);
			Console.WriteLine ("loading image shown: " + script.Loading_Image.activeSelf);
		} else {
			Console.WriteLine ("level " + press + " is locked");
			return;
		}
		string seconds = Run_Until_Scene_Loads ().ToString ("0.00");
		Console.WriteLine (SceneManager.GetActiveScene ().name + " loaded after " + seconds + " simulated seconds");
		Console.WriteLine ("MaxLevels: " + StaticVariables.MaxLevels);
	}
}
