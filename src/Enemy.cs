/*
 * When this object's trigger meets a collider tagged Enemy, it stores and submits a better score,
 * clears the start flag and score, then reloads the current scene.
 */
using UnityEngine;


[System.Serializable]
public class Enemy : MonoBehaviour {
	public virtual void OnTriggerEnter ( Collider hit  ){
		if(  hit.collider.tag == "Enemy" )
{
			
			// PlayerPrefs.GetInt returns 0 when the key is missing, so on the first run any score
			// above 0 becomes the high score.
			if(Score.score > PlayerPrefs.GetInt("HighScore"))
			{
				PlayerPrefs.SetInt("HighScore",Score.score);
				Application.ExternalCall("kongregate.stats.submit", "Score", Score.score);
	
			}
			// The flag and score are static and survive the reload, so they must be cleared before
			// the scene is loaded again.
			Begin.begin = false;
			Score.score=0;
			Application.LoadLevel(Application.loadedLevel);
}
}
}
