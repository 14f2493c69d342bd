using UnityEngine;

[System.Serializable]
public class SpaceClear : MonoBehaviour {
	[System.NonSerialized]
	public static bool clear1 = true;
	
	[System.NonSerialized]
	public static bool clear2 = true;
	
	[System.NonSerialized]
	public static bool clear3 = true;
}
