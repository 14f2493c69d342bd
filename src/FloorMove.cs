/*
 * Each frame it copies the player's x and z onto this object and leaves its own height alone, so
 * it stays under the player.
 */
using UnityEngine;

[System.Serializable]
public class FloorMove : MonoBehaviour {
	
	public Transform player;
	
	public virtual void Update () {
		Vector3 position = transform.position;
		position.x = player.transform.position.x;
		transform.position = position;
position = transform.position;
position.z = player.transform.position.z;
transform.position = position;
	}
}
