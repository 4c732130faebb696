/*
 * Lazily creates one shared settings object whose quality and sound fields copy PlayerPrefs once,
 * at first access.
 */
using UnityEngine;

public class Singleton_Cls {

	static Singleton_Cls instance;

	public int quality_Integer = PlayerPrefs.GetInt ("Quality_Integer");
	public int Sound_Mode = PlayerPrefs.GetInt ("Sound_Value");

	public static Singleton_Cls Instance {
		get {
			if (instance == null) {
				instance = new Singleton_Cls ();
			}
			return instance;
		}
	}
}
