/*
 * Plays a win or fail clip when gameplay.gameEnd or gameplay.lvlfail is raised, then clears the
 * flag it handled. Start loads both clips from Resources. A fail sound sets soundPlayed for five
 * seconds, and both flags wait unhandled until it clears.
 */
using UnityEngine;
using System.Collections;

public class soundEffects : MonoBehaviour {
	
	public AudioClip sound_fail;
	public AudioClip sound_win;
	
	private AudioSource audio;
	private bool soundPlayed;
	
	void Start () {
		audio = GetComponent<AudioSource>();
		
		sound_fail = (AudioClip)Resources.Load("Sounds/fail", typeof(AudioClip));
		sound_win = (AudioClip)Resources.Load("Sounds/win", typeof(AudioClip));
	}
	
	public void Play_FailSound () {
		if (!soundPlayed) {
			audio.clip = sound_fail;
			audio.volume = 1.0f;
			audio.loop = false;
			audio.Play();
			
			StartCoroutine("waitSeconds");
		}
	}
	
	public void Play_WinSound () {
		if (!soundPlayed) {
			audio.clip = sound_win;
			audio.volume = 1.0f;
			audio.loop = false;
			audio.Play ();
		}
	}
	
	IEnumerator waitSeconds() {
		soundPlayed = true;
		yield return new WaitForSeconds(5);
		soundPlayed = false;
	}
	
	void Update () {
		if (!soundPlayed && gameplay.gameEnd) {
			Play_WinSound();
			// Clearing the flag stops the sound from restarting on the next frame.
			gameplay.gameEnd = false;
		}
		
		if (!soundPlayed && gameplay.lvlfail) {
			Play_FailSound();
			gameplay.lvlfail = false;
		}
	}
}
