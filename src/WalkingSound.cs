/*
 * A coroutine started from Start loops for the object's lifetime. While the CharacterController is
 * grounded and moving faster than 0.3, it plays a random step clip and waits audioStepLength
 * seconds; otherwise it checks again on the next frame.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class WalkingSound : MonoBehaviour {
public WalkingSound ()
{
	
	audioStepLength = 0.3f;
}

public float audioStepLength;
public AudioClip[] walkSounds;

public virtual IEnumerator Start () {
	var m_CharacterController = (CharacterController)GetComponent(typeof(CharacterController));

while (true) {
 // A speed of 0.3 or less counts as standing still, so small drift plays no steps.
 if( m_CharacterController.isGrounded && m_CharacterController.velocity.magnitude > 0.3f )
{
	// walkSounds needs at least one clip, since the index comes from Random.Range(0, Length).
	GetComponent<AudioSource>().clip = walkSounds[Random.Range(0, walkSounds.Length)];
			GetComponent<AudioSource>().Play();
	yield return new WaitForSeconds(audioStepLength);
}
		else
{
	// Yielding null waits one frame, which keeps the endless loop from freezing the game while
	// idle.
	yield return null;
}
}

}
}
