/*
 * Makes an object swing by rotation on any of the chosen X, Y and Z axes. Main first turns it by
 * -distance at once, then starts a linear ping-pong rotation of +distance over timetomove. The
 * object therefore swings between its starting angle and that angle minus distance.
 * changeDirection is empty and only receives the oncomplete callback.
 */
using System;
using UnityEngine;

[Serializable]
public class pingpong : MonoBehaviour
{
	public bool X;
	public bool Y;
	public bool Z;
	public float timetomove;
	public float distance;

	public virtual void Main()
	{
		if (X)
		{
			iTween.RotateBy(gameObject, iTween.Hash("x", -distance, "time", 0));
		}
		if (Y)
		{
			iTween.RotateBy(gameObject, iTween.Hash("y", -distance, "time", 0));
		}
		if (Z)
		{
			iTween.RotateBy(gameObject, iTween.Hash("z", -distance, "time", 0));
		}
		if (X)
		{
			iTween.RotateBy(gameObject, iTween.Hash("x", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}
		if (Y)
		{
			iTween.RotateBy(gameObject, iTween.Hash("y", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}
		if (Z)
		{
			iTween.RotateBy(gameObject, iTween.Hash("z", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}
	}

	public virtual void changeDirection()
	{
	}
}
