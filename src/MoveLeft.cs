/*
 * A clickable object that rides beside the player and, when clicked, slides follow one lane left,
 * from 0 to -5 or from 5 to 0. Each move then runs across frames in Update until it snaps onto the
 * lane.
 */
using UnityEngine;

[System.Serializable]
public class MoveLeft : MonoBehaviour {
/// <summary>
/// go=true means idle; a click clears it and sets a target flag, and Update moves follow until the
/// snap sets go again.
/// </summary>
public MoveLeft ()
{
	go = true;
}


	 
	public Transform player;
	public Transform follow;
	private bool go;
	private bool to0;
	private bool ton5;

public virtual void Update () {
	Vector3 position = transform.position;
	// Keeps this object 2 ahead of the player in z and 0.5 to its right in x, so it stays
	// clickable as the player moves.
	position.z = player.transform.position.z+2;
	transform.position = position;
	position = transform.position;
	position.x = player.transform.position.x+.5f;
	transform.position = position;

	Vector3 localPosition;

if(!go){
	// Moving toward -5 also requires follow's world x to be below 1, along with the local bound.
	if(follow.transform.localPosition.x > -5 && follow.transform.position.x < 1 && ton5)
	{
		
		// At 50 units per second and 60 frames per second each step is about 0.83, so 0 to -5
		// takes about 6 frames, and the overshoot past -5 is then snapped to exactly -5.
		follow.transform.Translate (Vector3.left * 50 * Time.deltaTime);
	if(follow.transform.localPosition.x < -5 && ton5)
{
		go= true;
		localPosition = follow.transform.localPosition;
		localPosition.x =-5;
		follow.transform.localPosition = localPosition;
			ton5=false;
}
	}
}
	if(!go){

	if(follow.transform.localPosition.x > 0 && to0)
	{
		
		follow.transform.Translate (Vector3.left * 50 * Time.deltaTime);
	if(follow.transform.localPosition.x < 0 && to0)
{
		go= true;
		localPosition = follow.transform.localPosition;
		localPosition.x =0;
		follow.transform.localPosition = localPosition;
			to0=false;
}
	}
}



}

public virtual void OnMouseDown () {
	// Exact comparisons only match once a finished move has set the lane value exactly; positions
	// in the middle of a move match neither check.
	if(follow.transform.position.x == 0)
{
	
	
		go=false;
		ton5=true;
}

	if(follow.transform.position.x == 5)
{
		go=false;
		to0=true;
}
}
}
