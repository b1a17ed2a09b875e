/*
 * Scrolls the main texture along U only, by deltaTime × scrollSpeed / 10 per frame, which is 0.05
 * per second by default.
 */
using System;
using UnityEngine;

[Serializable]
public class scrolluvsbasic : MonoBehaviour
{
	public float scrollSpeed;
	public float offset;
	public float rotate;

	public scrolluvsbasic()
	{
		scrollSpeed = 0.5f;
	}

	public virtual void Update()
	{
		offset += Time.deltaTime * scrollSpeed / 10f;
		GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offset, 0));
	}

	public virtual void Main()
	{
	}
}
