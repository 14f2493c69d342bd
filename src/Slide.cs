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
	// The player keeps its pitch and roll, with no yaw.
	rotation = Quaternion.Euler(rotation.eulerAngles.x, 0, rotation.eulerAngles.z);
	player.transform.rotation = rotation;
}
}
