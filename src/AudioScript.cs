/*
 * Holds the menu music, button click and loading sounds as three sources and starts or stops them
 * on request.
 */
using UnityEngine;

public class AudioScript : MonoBehaviour {

	public AudioSource music_Source, click_Source, loading_Source;

	// -1 plays the menu music, -2 stops it.
	public void playMusic (int x) {
		// Any other value leaves the music as it is.
		if (x == -1) {
			music_Source.Play ();
		}
		if (x == -2) {
			music_Source.Stop ();
		}
	}

	public void playButtonClickSound () {
		click_Source.Play ();
	}

	public void playLoadingSound () {
		loading_Source.Play ();
	}
}
