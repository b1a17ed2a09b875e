using System;
using UnityEngine;

[Serializable]
public class spotlightcontroller : MonoBehaviour
{
	public Ray  ray;
	public RaycastHit  hit;
	public GameObject Spotlight;

	public virtual void Main()
	{
	}

	/// <summary>
	/// Aims the spotlight at the hit point stored by the previous frame's raycast, because LookAt
	/// runs before the new raycast.
	/// </summary>
	public virtual void Update()
	{
		Spotlight.transform.LookAt(hit.point);
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (Physics.Raycast(ray, out hit))
		{
		}
	}
}
