/*
 * Drives the level-selection screen. Start reads the saved unlocked-level count from PlayerPrefs
 * and uses it to hide locks and enable buttons. It also re-applies the quality and sound settings
 * held by Singleton_Cls. LoadLevel records the chosen level and starts a loading bar that Update
 * fills each frame. When the bar is full, a coroutine waits and then opens the gameplay scene.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Level_Selection_Script : MonoBehaviour {

	public AudioScript audio_Obj;
	public GameObject[] Level_Buttons;
	public GameObject[] Locks;
	public GameObject Loading_Image, Loading_Background;
	public Image Loading_Bar;

	public int LoadLevel_PP_Value;
	bool yes_Load_Level;




	// Use this for initialization
	void Start () {
		Time.timeScale = 1f;
		audio_Obj = GameObject.Find ("Script_Holder").GetComponent <AudioScript> ();
		audio_Obj.playMusic (-1);

		AudioListener.volume = 1;

		LoadLevel_PP_Value = PlayerPrefs.GetInt ("Level_To_Load");

		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value",Singleton_Cls.Instance.Sound_Mode);

		QualitySettings.SetQualityLevel (Singleton_Cls.Instance.quality_Integer, true);

		// Clamps the saved count to 1..10 so a fresh save still unlocks the first level, and a
		// count of 11 cannot index past the last lock.
		if (PlayerPrefs.GetInt ("Level_To_Load") == 0) {
			PlayerPrefs.SetInt ("Level_To_Load", 1);
		}

		if (PlayerPrefs.GetInt ("Level_To_Load") == 11) {
			PlayerPrefs.SetInt ("Level_To_Load", 10);
		}



		// For a count of 3, locks 0 to 2 are hidden; the final pass where i equals the count does
		// nothing.
		for (int i = 0; i <= PlayerPrefs.GetInt ("Level_To_Load"); i++) {

			if (i < PlayerPrefs.GetInt ("Level_To_Load")) {

				Locks [i].SetActive (false);

			}
		}


		// Buttons with an index below the count stay clickable. With a count of 3, buttons 0 to 2
		// are enabled.
		for (int i = 0; i < Level_Buttons.Length; i++) {

			if (i < PlayerPrefs.GetInt ("Level_To_Load")) {
				
				Level_Buttons [i].GetComponent<Button> ().enabled = true;

			} else {
				
				Level_Buttons [i].GetComponent <Button> ().enabled = false;
			}
		}

		Loading_Bar.GetComponent<Image>().fillAmount = 0;

		Loading_Image.SetActive (false);

		// A Sound_Mode of 0 means sound on and 1 means muted.
		if (Singleton_Cls.Instance.Sound_Mode == 0) {

			AudioListener.volume = 1;
		}

		if (Singleton_Cls.Instance.Sound_Mode == 1) {

			AudioListener.volume = 0;

		}
	}
	
	// Update is called once per frame
	void Update () {

		if (yes_Load_Level) {

			// The bar fills by 0.01 per frame and is clamped at 1, so it is full after about 100
			// frames.
			Loading_Bar.GetComponent<Image>().fillAmount += 0.01f;
		}

		if(yes_Load_Level && Loading_Bar.GetComponent<Image>().fillAmount == 1) {

			// Clearing the flag first means the coroutine is started only once.
			yes_Load_Level = false;
			StartCoroutine ("Move_To_Game_Play");
		}
	}


	public void LoadLevel (int x) {

		audio_Obj.playButtonClickSound ();

		audio_Obj.playMusic (-2);
		audio_Obj.playLoadingSound ();

		Loading_Image.SetActive (true);


	// The gameplay scene reads the chosen level from this static field.
	StaticVariables.MaxLevels = x;

		yes_Load_Level = true;


		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value",Singleton_Cls.Instance.Sound_Mode);
	}


	public void Back_Button_Pressed () {
		PlayerPrefs.SetInt ("Quality_Integer", Singleton_Cls.Instance.quality_Integer);
		PlayerPrefs.SetInt ("Sound_Value",Singleton_Cls.Instance.Sound_Mode);
		audio_Obj.playButtonClickSound ();
		SceneManager.LoadScene ("Vehicle_Selection_Scene");
	}

	IEnumerator Move_To_Game_Play () {

		// The wait is skipped when Ads_purchase is set and lasts 10 seconds otherwise.
		if (Elnovexlocal.Ads_purchase) {

			yield return new WaitForSeconds (0f);
		} else {

			yield return new WaitForSeconds (10f);
		}
		SceneManager.LoadScene("Game_Play_Scene");  

	}
}
