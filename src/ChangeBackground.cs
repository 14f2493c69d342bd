/*
 * Fades the main camera's background from black to white and back again, one full cycle per
 * second.
 */
using UnityEngine;


[System.Serializable]
public class ChangeBackground : MonoBehaviour {
	public virtual void Update () {
		// PingPong over 0.5 divided by 0.5 gives 0 to 1 in half a second; for example, at time
		// 0.75 it gives 0.25/0.5 = 0.5, which is mid grey.
		float lerp = Mathf.PingPong(Time.time, 0.5f) / 0.5f;
        Camera.main.backgroundColor = Color.Lerp(Color.black, Color.white, lerp);
	}
}
