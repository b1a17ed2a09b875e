/*
 * Destroys its own game object after a delay given in whole seconds.
 */
using System;
using UnityEngine;

[Serializable]
public class e : MonoBehaviour
{
	public virtual void Main()
	{
	}

	public virtual void removeME(int time2destroy)
	{
		UnityEngine.Object.Destroy(gameObject, time2destroy);
	}
}
