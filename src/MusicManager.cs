using UnityEngine;

public class MusicManager : MonoBehaviour {

	public AudioClip[] sounds;

	// ColorFader sends this when the theme changes
	void setRandomSound () {
		audio.clip = sounds[Random.Range(0, sounds.Length)];
		audio.Play();
	}
}
