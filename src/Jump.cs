/*
 * Pins this object at a fixed offset from the player every frame and sets a jump flag on W, space,
 * up arrow or a click on the object; nothing here clears the flag.
 */
using UnityEngine;
[System.Serializable]
public class Jump : MonoBehaviour {
	public Transform player;
	private bool go;
	// Set by a key or a click, for other scripts to read.
	public bool jump;
	public Jump()
	{
		this.go = true;
	}
	public virtual void Update()
	{
		// A player at (5, 0, 10) puts this object at (4, 0, 12).
		Vector3 position = this.transform.position;
		position.z = player.transform.position.z + 2f;
		this.transform.position = position;
		position = this.transform.position;
		position.y = player.transform.position.y - 0f;
		this.transform.position = position;
		position = this.transform.position;
		position.x = player.transform.position.x - 1f;
		this.transform.position = position;
		if (Input.GetKeyDown("w") || Input.GetKeyDown("space") || Input.GetKeyDown("up")) { this.jump = true; }
	}
	public virtual void OnMouseDown()
	{
		this.jump = true;
	}
	public virtual void Main()
	{
	}
}
