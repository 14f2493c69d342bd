using UnityEngine;

[System.Serializable]
public class RandomBlock : MonoBehaviour {
	public Transform block;
	
	public virtual void Start() {
		// Values 0 to 3: 0 blocks the left lane, 1 and 2 the middle, 3 the right, so the middle is
		// chosen half the time.
		int randomState = Random.Range(0,4);
		
		// A second value adds a block to the opposite outer lane one time in five, leaving the
		// middle open.
		int randomState2 = Random.Range(0,5);
	
		if(randomState==0)
{
		Instantiate(block, new Vector3(-5, transform.position.y, transform.position.z), Quaternion.identity);
			if(randomState2==1)
				Instantiate(block, new Vector3(5, transform.position.y, transform.position.z), Quaternion.identity);
}
	if(randomState >0 && randomState<3)
Instantiate(block, new Vector3(0, transform.position.y, transform.position.z), Quaternion.identity);
		if(randomState==3)
{
		Instantiate(block, new Vector3(5, transform.position.y, transform.position.z), Quaternion.identity);
		if(randomState2==0)
				Instantiate(block, new Vector3(-5, transform.position.y, transform.position.z), Quaternion.identity);
}
	}
}
