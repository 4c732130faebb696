/*
 * Static fields shared across scenes for gameplay progress, touch and control flags, and the
 * chosen level. Any script can read or change them directly. Calling reset clears the per-attempt
 * counters and flags. Fields it does not touch, such as MaxLevels, LevelCounter, selectedBus,
 * DogId and soundsEnabled, keep their values between attempts.
 */
using UnityEngine;

public class StaticVariables {

	public static int total_Player_hit_Car_Gate;
	public static int total_Target;
	public static int next;
	public static bool isHorseMoving;
	public static bool ReamaingDistance;
	public static bool isTouch;
	public static bool isTouchScreen, game_Pause, ControlsChanged, ArrowToggle, isHorseAnimatingJumporRearUp, PivotChange;
	public static int ColliderCounter;
	public static bool CheckPointNow;
	public static bool IsTouchingToParking;
	public static bool IsTouchingToExactParking;
	public static bool CheckStop, CheckCondition, CheckConditionLevel10;
	public static int AlterAd;
	public static int CarrotCount;
	/// <summary>
	/// Set by the level selection screen to the index passed to LoadLevel.
	/// </summary>
	public static int MaxLevels;
	public static int LookAtIndex;
	public static int total_int_Destroyed;
	public static int selectedBus; // SELECTING CAR TO COMPARE ID 
	public static int destroy_value_Store; // For destroyables INT counter

public static bool switcher = true;
	public static bool add_Checker = true;
	public static bool soundsEnabled = true;
	public static int DogId=1;
	public static bool CheckConditionLevel7=true;
	public static int LevelCounter = 1;
	/// <summary>
	/// Sets CheckConditionLevel7 back to true, its starting value, while every other flag it
	/// touches goes back to false and every counter to 0.
	/// </summary>
	public static void reset(){
		total_Player_hit_Car_Gate = 0;
		destroy_value_Store = 0;
		total_int_Destroyed = 0;
		AlterAd = 0;
		CheckPointNow=false;
		IsTouchingToParking = false;
		IsTouchingToExactParking = false;
		ArrowToggle = false;
		isHorseMoving = false;
		isHorseAnimatingJumporRearUp = false;
		CheckConditionLevel10 = false;
		CheckStop = false;
		ControlsChanged = false;
		CheckCondition = false;
		PivotChange = false;
		CarrotCount = 0;
		LookAtIndex = 0;
		CheckConditionLevel7 = true;
	}
}
