/*
 * Every frame it raises the Music transform's AudioSource pitch by 0.02 per second while the pitch
 * is below 2, so going from pitch 1 to pitch 2 takes about 50 seconds.
 */
using UnityEngine;


[System.Serializable]
public class AudioPitch : MonoBehaviour {
	
	public Transform music;
	
	public virtual void Update () {
		if (music.GetComponent(typeof(AudioSource)).audio.pitch < 2)
music.GetComponent(typeof(AudioSource)).audio.pitch = music.GetComponent(typeof(AudioSource)).audio.pitch + 0.02f * Time.deltaTime;
	}
}
