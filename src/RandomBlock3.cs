using UnityEngine;

[System.Serializable]
public class RandomBlock3 : MonoBehaviour {
}
