/*
 * Sets this GUIText's font size to a 20th of the screen width once at start.
 */
using UnityEngine;

[System.Serializable]
public class Tag : MonoBehaviour {
	public virtual void  Start () {
	guiText.fontSize = Screen.width/20;
}
}
