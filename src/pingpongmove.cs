using System;
using UnityEngine;

[Serializable]
public class pingpongmove : MonoBehaviour
{
	public bool X;
	public bool Y;
	public bool Z;
	public float timetomove;
	public float distance;

	/// <summary>
	/// Moves the object by -distance at once on each chosen axis, then starts a linear ping-pong
	/// move of +distance over timetomove. The object therefore slides between its start point and
	/// that point minus distance on X, Y and Z. changeDirection is empty and is named only as the
	/// oncomplete target.
	/// </summary>
	public virtual void Main()
	{
		if (X)
		{
			iTween.MoveBy(gameObject, iTween.Hash("x", -distance, "time", 0));
		}
		if (Y)
		{
			iTween.MoveBy(gameObject, iTween.Hash("y", -distance, "time", 0));
		}
		if (Z)
		{
			iTween.MoveBy(gameObject, iTween.Hash("z", -distance, "time", 0));
		}
		if (X)
		{
			iTween.MoveBy(gameObject, iTween.Hash("x", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}
		if (Y)
		{
			iTween.MoveBy(gameObject, iTween.Hash("y", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}
		if (Z)
		{
			iTween.MoveBy(gameObject, iTween.Hash("z", distance, "time", timetomove, "easetype", "linear", "loopType", "pingPong", "oncomplete", "changeDirection", "oncompletetarget", gameObject));
		}
	}

	public virtual void changeDirection()
	{
	}
}
