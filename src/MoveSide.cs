/*
 * Keyboard lane changer for this object's local x across lanes -5, 0 and 5. A press of right (d)
 * or left (a) starts a move of one lane, the move runs at 50 units per second over later frames,
 * and it ends by snapping to the exact lane value. The go flag blocks new presses until the snap.
 */
using UnityEngine;


[System.Serializable]
public class MoveSide : MonoBehaviour {
	private bool go;
	private bool to0;
	private bool ton0;
	private bool to5;
	private bool ton5;
/// <summary>
/// go starts true, meaning no move is running.
/// </summary>
public MoveSide ()
{
	
	go = true;
}

public virtual void Update () {
	Vector3 localPosition;
	
	if(Input.GetKeyDown("d") || Input.GetKeyDown("right") )
{
	// Exact equality only holds on a snapped lane value, so presses made during a move are
	// ignored.
	if(transform.localPosition.x == -5 )
{
		if(go)
{
		go=false;
		ton0=true;
}
}

}
		
		if(!go && ton0){
	
		
		transform.Translate (Vector3.right * 50 * Time.deltaTime);
	// The overshoot past 0 is replaced with exactly 0, which lets the next press match the lane
	// test.
	if(transform.localPosition.x > 0 && ton0)
{
		localPosition = transform.localPosition;
		localPosition.x  =0;
		transform.localPosition = localPosition;
		go= true;
			ton0=false;
}
	

}
	

	if(Input.GetKeyDown("d") || Input.GetKeyDown("right"))
{
	// If the check above just started a move, go is already false here, so one press starts only
	// one move.
	if(transform.localPosition.x == 0 )
{
if(go)
{
		go=false;
		to5=true;
}
}
}
	if(!go)
{
	if(transform.localPosition.x < 5 && to5)
	{
		// For example, at 60 frames per second each step is about 0.83, so 0 to 5 takes about 6 or
		// 7 frames.
		transform.Translate (Vector3.right * 50 * Time.deltaTime);
	if(transform.localPosition.x > 5 && to5)
{
		go= true;
		localPosition = transform.localPosition;
		localPosition.x =5;
		transform.localPosition = localPosition;
			to5=false;
}
	}
}




		if(Input.GetKeyDown("a") || Input.GetKeyDown("left") )
{
	if(transform.localPosition.x == 5 )
{
		if(go)
{
		go=false;
		to0=true;
}
}

}
		if(!go)
{
	if(transform.localPosition.x > 0 && to0)
	{
		transform.Translate (Vector3.left * 50 * Time.deltaTime);
	if(transform.localPosition.x < 0 && to0)
{
		go= true;
		localPosition = transform.localPosition;
		localPosition.x =0;
		transform.localPosition = localPosition;
			to0=false;
}
	}
}
if(Input.GetKeyDown("a") || Input.GetKeyDown("left") )
{
	if(transform.localPosition.x == 0 )
{
		if(go)
{
		go=false;
		ton5=true;
}
}

}
		if(!go)
{
	// The move toward -5 also requires the world x to be below 1.
	if(transform.localPosition.x > -5 && transform.position.x < 1 && ton5)
	{
		
		transform.Translate (Vector3.left * 50 * Time.deltaTime);
	if(transform.localPosition.x < -5 && ton5)
{
		go= true;
		localPosition = transform.localPosition;
		localPosition.x =-5;
		transform.localPosition = localPosition;
			ton5=false;
}
	}
}

}
}
