using UnityEngine;


[System.Serializable]
public class Slide : MonoBehaviour {
	public Transform player;
	public Transform cam;
	public Transform follow;
public virtual void Update () {
	Vector3 position = player.transform.position;
	// The player copies the lane position of the object moved by MoveSide or the arrows.
	position.x = follow.transform.position.x	;
	player.transform.position = position;
	Quaternion rotation = player.transform.rotation;
	// Setting a quaternion's y component directly does not equal a zero yaw angle.
	rotation.y =0	;
	player.transform.rotation = rotation;
}
}
