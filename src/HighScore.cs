/*
 * Shows the high score saved in PlayerPrefs once at start, with the font size set to a 25th of the
 * screen width.
 */
using UnityEngine;

[System.Serializable]
public class HighScore : MonoBehaviour {
	
	[System.NonSerialized]
	public static int highScore;
	
	public virtual void Start () {
		guiText.text = "High Score: " + PlayerPrefs.GetInt("HighScore").ToString();
		guiText.fontSize = Screen.width / 25;
	}
}
