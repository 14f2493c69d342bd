/*
 * Marks a point along z. When the player reaches it, it spawns the next tiles 50 units ahead, and
 * it destroys itself after the player is 55 units past.
 */
using UnityEngine;

[System.Serializable]
public class LoadTiles : MonoBehaviour {
	
	public Transform player;
	private bool load;
	public GameObject tiles;
	
	public virtual void Update () {
		// The player is looked up by tag every frame, which replaces any inspector value; if no
		// object has that tag, this line throws.
		player=GameObject.FindGameObjectWithTag("Player").transform;
		if(player.transform.position.z >= transform.position.z ){
		// The load flag keeps the spawn to once, because the z test stays true on every later
		// frame.
		if(!load)
{
			load=true;
			Instantiate(tiles, new Vector3(0,-5000,transform.position.z+50), Quaternion.identity);
}
}
		// For example, with this object at z=100, tiles spawn at z=150 when the player reaches
		// 100, and this object is removed at z=155.
		if(player.transform.position.z >= transform.position.z+55 )
{
			Destroy(this.gameObject);
}
	}
}
