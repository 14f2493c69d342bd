/*
 * The right-hand twin of the left button: it rides beside the player, and a click slides follow
 * one lane right, from 0 to 5 or from -5 to 0, across frames until it snaps.
 */
using UnityEngine;

[System.Serializable]
public class MoveRight : MonoBehaviour {
public MoveRight ()
{
	go = true;
}


	 
	public Transform player;
	public Transform follow;
	private bool ton0;
	private bool to5;
	private bool go;

public virtual void Update () {
	Vector3 position = transform.position;
	position.z = player.transform.position.z+2;
	transform.position = position;
	position = transform.position;
	// Offset 1.55 in x places this button to the right of the left button's 0.5 offset.
	position.x = player.transform.position.x+1.55f;
	transform.position = position;

	Vector3 localPosition;

if(!go){
	if(follow.transform.localPosition.x < 5 && to5)
	{
		
		follow.transform.Translate (Vector3.right * 50 * Time.deltaTime);
	// With steps of about 0.83 per frame, a move from 0 overshoots 5 on its sixth or seventh frame
	// and is snapped to exactly 5.
	if(follow.transform.localPosition.x > 5 && to5)
{
		go= true;
		localPosition = follow.transform.localPosition;
		localPosition.x =5;
		follow.transform.localPosition = localPosition;
			to5=false;
}
	}
}
// This branch moves first and tests afterwards, so it relies on the move starting at -5, below 0.
if(!go && ton0){
	
		
		follow.transform.Translate (Vector3.right * 50 * Time.deltaTime);
	if(follow.transform.localPosition.x > 0 && ton0)
{
		localPosition = follow.transform.localPosition;
		localPosition.x =0;
		follow.transform.localPosition = localPosition;
		go= true;
			ton0=false;
}
	

}



}

public virtual void OnMouseDown () {
	// The go test ignores clicks while a move is still running.
	if(follow.transform.position.x == 0 && go)
{
	
		
		go=false;
		to5=true;
}

	if(follow.transform.position.x == -5 && go)
{
		
		go=false;
		ton0=true;
}
}
}
