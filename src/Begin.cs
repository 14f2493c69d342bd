/*
 * Waits for Space, then sets the shared start flag, sets the time scale back to 1, enables audio
 * on the object tagged Music, and destroys its own object.
 */
using UnityEngine;


[System.Serializable]
public class Begin : MonoBehaviour {
	
	[System.NonSerialized]
	public static bool begin;
	
	public virtual void Update () {
		if (Input.GetKeyDown(KeyCode.Space))
{
			begin = true;

			Time.timeScale = 1;


            GameObject.FindGameObjectWithTag("Music").transform.audio.enabled = true;



			// Once the object is destroyed its Update stops running, so the start sequence can
			// fire only once per scene load.
			Destroy(this.gameObject);
}
}
}
