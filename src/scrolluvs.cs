/*
 * Scrolls the main texture diagonally. Each offset grows every frame by deltaTime × speed / 10, so
 * the default 0.5 moves 0.05 UV units per second.
 */
using System;
using UnityEngine;

[Serializable]
public class scrolluvs : MonoBehaviour
{
	private float offsetX;
	public float scrollSpeedX;
	private float offsetY;
	public float scrollSpeedY;

	public scrolluvs()
	{
		scrollSpeedX = 0.5f;
		scrollSpeedY = 0.5f;
	}

	public virtual void Update()
	{
		offsetX += Time.deltaTime * scrollSpeedX / 10f;
		offsetY += Time.deltaTime * scrollSpeedY / 10f;
		GetComponent<Renderer>().material.SetTextureOffset("_MainTex", new Vector2(offsetX, offsetY));
	}

	public virtual void Main()
	{
	}
}
