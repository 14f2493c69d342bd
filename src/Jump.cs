using UnityEngine;
[System.Serializable]
public partial class Jump : MonoBehaviour {
	public Transform player;
	private bool go;
	// Set by a key or a click, for other scripts to read.
	public bool jump;
	public Jump()
	{
		this.go = true;
	}
	static Jump()
	{
	}
	public virtual void Update()
	{
		// Each axis is copied out, changed and written back because Transform.position returns a
		// Vector3 copy; result is the player's position plus (-1, 0, +2).
		float num = player.transform.position.z + 2f;
		Vector3 position = this.transform.position;
		position.z = num;
		this.transform.position = position;
		float num2 = player.transform.position.y - 0f;
		Vector3 position2 = this.transform.position;
		position2.y = num2;
		this.transform.position = position2;
		float num3 = player.transform.position.x - 1f;
		Vector3 position3 = this.transform.position;
		position3.x = num3;
		this.transform.position = position3;
		// Only sets the flag; nothing here clears jump, so it stays true once pressed.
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
