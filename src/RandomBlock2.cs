using UnityEngine;

[System.Serializable]
public class RandomBlock2 : MonoBehaviour {
	public Transform block;
	
	public virtual void Start() {
		// Values 0 to 2: 0 left, 1 middle, 2 right, each with equal chance.
		int randomState = Random.Range(0,3);
		
		// One time in five an extra block fills the opposite outer lane.
		int randomState2 = Random.Range(0,5);
	
		if(randomState==0)
{
		Instantiate(block, new Vector3(-5, transform.position.y, transform.position.z), Quaternion.identity);
			if(randomState2==1)
				Instantiate(block, new Vector3(5, transform.position.y, transform.position.z), Quaternion.identity);
}
	if(randomState >0 && randomState<2)
Instantiate(block, new Vector3(0, transform.position.y, transform.position.z), Quaternion.identity);
		if(randomState==2)
{
		Instantiate(block, new Vector3(5, transform.position.y, transform.position.z), Quaternion.identity);
		if(randomState2==0)
				Instantiate(block, new Vector3(-5, transform.position.y, transform.position.z), Quaternion.identity);
}
	}
}
