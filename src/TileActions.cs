/*
 * Sets this tile's height from where the player stands relative to a 30 by 30 square centred on
 * the tile. Inside the square the tile sits at y=0. Beyond an edge it sinks by twice the distance
 * past that edge, and beyond a corner by twice the straight-line distance to that corner. The
 * regions do not overlap, so at most one formula applies per frame, and because each block writes
 * only y, the x and z tests in later blocks still see the same values.
 */
using UnityEngine;


[System.Serializable]
public class TileActions : MonoBehaviour {
	private GameObject player;

public virtual void Start () {
	// The player is found once by tag, so every later frame assumes that object still exists.
	player = GameObject.FindGameObjectWithTag("Player");
}
public virtual void  Update (){
	Vector3 position;
	// This is the edge past +x, limited to the z band of the square. For example, with the tile at
	// x=0 and the player at x=20, y = -(20-15)*2 = -10.
	if(player.transform.position.x > (15+transform.position.x))
{
	if(player.transform.position.z <= (15+transform.position.z))
{
	if(player.transform.position.z >= (transform.position.z-15))
{
			position = transform.position;
			// At the boundary x=tx+15 this gives 0, which matches the middle case, so the drop has
			// no jump.
			position.y =-(player.transform.position.x-(15+transform.position.x))*2	;
			transform.position = position;
}
}
}
	
	if(player.transform.position.x < (transform.position.x-15))
{
	if(player.transform.position.z <= (15+transform.position.z))
{
	if(player.transform.position.z >= (transform.position.z-15))
{
				position = transform.position;
				// The player's x is below tx-15 here, so the result is negative; for example, with
				// the tile at 0 and the player at -20, y = (-20+15)*2 = -10.
				position.y =(player.transform.position.x-(transform.position.x-15))*2	;
				transform.position = position;
}
}
}
	// middle
	if(player.transform.position.x <= (transform.position.x+15))
{
	if(player.transform.position.x >= (transform.position.x-15))
{
	if(player.transform.position.z <= (transform.position.z+15))
{
	if(player.transform.position.z >= (transform.position.z-15))
{
			// Inside the square on both axes, the tile is held at height 0.
			position = transform.position;
			position.y =0	;
			transform.position = position;
}
}
}
}
	if(player.transform.position.z > (15+transform.position.z))
{
	if(player.transform.position.x <= (15+transform.position.x))
{
	if(player.transform.position.x >= (transform.position.x-15))
{
				position = transform.position;
				// This is the same rule along z; for example, with the tile at z=0 and the player
				// at z=25, y = -20.
				position.y =-(player.transform.position.z-(15+transform.position.z))*2	;
				transform.position = position;
}
}
}
	
			
	if(player.transform.position.z <= (15+transform.position.z))
{
	if(player.transform.position.z >= (transform.position.z-15))
{
	if(player.transform.position.x >= (transform.position.x-15))
{
		if(player.transform.position.x <= (transform.position.x+15))
{
			position = transform.position;
			position.y =0	;
			transform.position = position;
}
}
}
}
	
		if(player.transform.position.z < (transform.position.z-15))
{
	if(player.transform.position.x <= (15+transform.position.x))
{
	if(player.transform.position.x >= (transform.position.x-15))
{
			position = transform.position;
			// The player's z is below tz-15 here, so the result is again negative, mirroring the
			// +z case.
			position.y =(player.transform.position.z-(transform.position.z-15))*2	;
			transform.position = position;
}
}
}
		
		//corner
		
		if(player.transform.position.x > (15+transform.position.x))
{
	if(player.transform.position.z > (15+transform.position.z))
{
			position = transform.position;
			// For example, with the tile at (0,0) and the player at x=18, z=19: dx=3 and dz=4, the
			// distance is 5, so y = -10.
			position.y =-Mathf.Sqrt(Mathf.Pow(player.transform.position.z-(transform.position.z+15), 2) + Mathf.Pow(player.transform.position.x-(transform.position.x+15), 2))*2	;
			transform.position = position;
}
}
		
		
		if(player.transform.position.x > (15+transform.position.x))
{
	if(player.transform.position.z < (transform.position.z-15))
{
			position = transform.position;
			// Past +x and -z, the distance is measured to the corner at (tx+15, tz-15).
			position.y =-Mathf.Sqrt(Mathf.Pow(player.transform.position.z-(transform.position.z-15), 2) + Mathf.Pow(player.transform.position.x-(transform.position.x+15), 2))*2	;
			transform.position = position;
}
}
		
	
		if(player.transform.position.x < (transform.position.x-15))
{
	if(player.transform.position.z > (15+transform.position.z))
{
			position = transform.position;
			// Past -x and +z, the distance is measured to the corner at (tx-15, tz+15).
			position.y =-Mathf.Sqrt(Mathf.Pow(player.transform.position.z-(transform.position.z+15), 2) + Mathf.Pow(player.transform.position.x-(transform.position.x-15), 2))*2	;
			transform.position = position;
}
}
		
	
		if(player.transform.position.x < (transform.position.x-15))
{
	if(player.transform.position.z < (transform.position.z-15))
{
			position = transform.position;
			// Past -x and -z, the distance is measured to the corner at (tx-15, tz-15).
			position.y =-Mathf.Sqrt(Mathf.Pow(player.transform.position.z-(transform.position.z-15), 2) + Mathf.Pow(player.transform.position.x-(transform.position.x-15), 2))*2	;
			transform.position = position;
}
}
		
	
}
}
