/*
 * Spins the object at a steady rate in degrees per second: speedx about the up axis, speedy about
 * left, speedz about forward.
 */
using System;
using UnityEngine;

[Serializable]
public class rotaterandom : MonoBehaviour
{
	public float speedx;
	public float speedy;
	public float speedz;

	public rotaterandom()
	{
		speedx = 10f;
		speedy = 1f;
		speedz = 20f;
	}

	public virtual void Update()
	{
		transform.Rotate(Vector3.up, speedx * Time.deltaTime);
		transform.Rotate(Vector3.left, speedy * Time.deltaTime);
		transform.Rotate(Vector3.forward, speedz * Time.deltaTime);
	}

	public virtual void Main()
	{
	}
}
