/*
 * Checks the level selection screen opened through Level_Selection_Scene. The tests cover locks
 * per saved level, applied and saved settings, the loading delay with and without bought ads, the
 * back button, and StaticVariables.reset. PlayerPrefs, Singleton_Cls.Instance, Time.time and the
 * statics are shared by the whole process, so values set in one test carry into the others.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using static StaticVariables;

public class Level_Selection_Tests {

	static Level_Selection_Script Open (int saved_Level) {
		PlayerPrefs.SetInt ("Level_To_Load", saved_Level);
		return Level_Selection_Scene.Open ();
	}

	// A lock shown is L, hidden o; then an enabled button is B, disabled -.
	static string Shown_Levels (Level_Selection_Script script) {
		return string.Concat (script.Locks.Select (l => l.activeSelf ? "L" : "o").Concat (script.Level_Buttons.Select (b => b.GetComponent<Button> ().enabled ? "B" : "-")));
	}

	[Fact]
	public void Opening_unlocks_the_levels_below_the_saved_one () {
		// A saved level of 3 opens levels 1 to 3, 0 still opens level 1, and 11 opens all ten.
		Assert.Equal ("oooLLLLLLLBBB-------", Shown_Levels (Open (3)));
		Assert.Equal ("oLLLLLLLLLB---------", Shown_Levels (Open (0)));
		Assert.Equal ("ooooooooooBBBBBBBBBB", Shown_Levels (Open (11)));
	}

	[Fact]
	public void Opening_applies_and_saves_the_settings_and_plays_the_menu_music () {
		// Mode 1 runs first, so the mode 0 pass shows that volume, quality and saved values are
		// set back rather than left over.
		foreach (int mode in new[] { 1, 0 }) {
			Singleton_Cls.Instance.Sound_Mode = mode;
			Singleton_Cls.Instance.quality_Integer = 2 + mode;
			// The scale is zeroed first so that the check below shows Open sets it back to 1.
			Time.timeScale = 0;
			Level_Selection_Script script = Open (1);
			Assert.Equal (1 - mode, AudioListener.volume);
			Assert.Equal (2 + mode, QualitySettings.GetQualityLevel ());
			Assert.Equal (mode, PlayerPrefs.GetInt ("Sound_Value"));
			Assert.Equal (2 + mode, PlayerPrefs.GetInt ("Quality_Integer"));
			Assert.Equal (1, Time.timeScale);
			Assert.True (script.audio_Obj.music_Source.isPlaying);
		}
	}

	[Fact]
	public void Choosing_a_level_fills_the_bar_then_loads_the_game_after_the_wait_unless_ads_were_bought () {
		foreach (bool paid in new[] { true, false }) {
			Elnovexlocal.Ads_purchase = paid;
			Level_Selection_Script script = Open (3);
			script.LoadLevel (2);
			Assert.True (script.Loading_Image.activeSelf);
			Assert.False (script.audio_Obj.music_Source.isPlaying);
			Assert.True (script.audio_Obj.loading_Source.isPlaying);
			Assert.Equal (2, MaxLevels);
			// Expects about 2 simulated seconds before the game scene when ads were bought and
			// about 12 otherwise. The extra tenth of a second allows for the 0.02-second frames.
			Assert.InRange (Level_Selection_Scene.Run_Until_Scene_Loads (), paid ? 2f : 12f, paid ? 2.1f : 12.1f);
			Assert.Equal ("Game_Play_Scene", SceneManager.GetActiveScene ().name);
		}
	}

	[Fact]
	public void Back_button_loads_the_vehicle_selection () {
		Open (3).Back_Button_Pressed ();
		Assert.Equal ("Vehicle_Selection_Scene", SceneManager.GetActiveScene ().name);
	}

	[Fact]
	public void Reset_clears_the_per_level_state_and_keeps_the_rest () {
		total_Player_hit_Car_Gate = CarrotCount = LookAtIndex = AlterAd = MaxLevels = LevelCounter = 5;
		CheckStop = CheckPointNow = isHorseMoving = true;
		CheckConditionLevel7 = switcher = false;
		StaticVariables.reset ();
		// Reset zeroes the first four counters but keeps MaxLevels and LevelCounter at 5. It
		// clears three flags, sets CheckConditionLevel7 and leaves switcher false.
		Assert.Equal (new[] { 0, 0, 0, 0, 5, 5 }, new[] { total_Player_hit_Car_Gate, CarrotCount, LookAtIndex, AlterAd, MaxLevels, LevelCounter });
		Assert.Equal (new[] { false, false, false, true, false }, new[] { CheckStop, CheckPointNow, isHorseMoving, CheckConditionLevel7, switcher });
	}
}
