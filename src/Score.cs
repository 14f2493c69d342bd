using UnityEngine;


[System.Serializable]
public class Score : MonoBehaviour {
	[System.NonSerialized]
	public static int score;
	public Transform player;
	public virtual void Update () {
	// Score is held at zero while the player is still near the start line.
	if(player.position.z < 1)
	score = 0;
	
	// Font size scales with screen width, 1/17 of it, so text keeps its proportion.
	guiText.text = "" + score.ToString();
	guiText.fontSize = Screen.width/17;
}
}
