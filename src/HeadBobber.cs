/*
 * Bobs the object's local height around midpoint while any movement axis is held, and snaps it
 * back to midpoint as soon as input stops.
 */
using UnityEngine;


[System.Serializable]
public class HeadBobber : MonoBehaviour {
	private float timer = 0.0f;
public float bobbingSpeed = 0.18f;
public float bobbingAmount = 0.2f;
public float midpoint = 2f;

public virtual void Update () {
float waveslice = 0.0f;
float horizontal = Input.GetAxis("Horizontal");
float vertical = Input.GetAxis("Vertical");

// With no input the timer resets, so every new walk starts its wave from zero.
if (Mathf.Abs(horizontal) == 0 && Mathf.Abs(vertical) == 0) {
timer = 0.0f;
}
else {
// The sine is read before the timer advances, so on the first moving frame sin(0)=0 and the else
// branch below keeps y at midpoint.
waveslice = Mathf.Sin(timer);
// The timer grows per frame, not per second, so at 0.18 one full 2π wave takes about 35 frames.
timer = timer + bobbingSpeed;
if (timer > Mathf.PI * 2) {
timer = timer - (Mathf.PI * 2);
}
}
Vector3 localPosition;
if (waveslice != 0) {
float translateChange = waveslice * bobbingAmount;
float totalAxes = Mathf.Abs(horizontal) + Mathf.Abs(vertical);
totalAxes = Mathf.Clamp (totalAxes, 0.0f, 1.0f);
translateChange = totalAxes * translateChange;
localPosition = transform.localPosition;
localPosition.y = midpoint + (translateChange);
transform.localPosition = localPosition;
}
else {
 localPosition = transform.localPosition;
 localPosition.y = midpoint; 
 transform.localPosition = localPosition;

}
}
}
