using UnityEngine;


[System.Serializable]
public class PassBlock : MonoBehaviour {
	public AudioClip clip;
	public virtual void OnTriggerEnter ( Collider hit  ){
		// The score rises each time a Spawner-tagged collider enters this trigger.
		if(hit.gameObject.tag == "Spawner")
		Score.score++;
		
	}
}
