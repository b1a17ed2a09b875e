/*
 * Loads the "title" scene when CLICKQUIT first runs; quitclicked blocks repeat loads.
 */
using System;
using UnityEngine;

[Serializable]
public class quittomenu : MonoBehaviour
{
	public int quitclicked;

	public virtual void Main()
	{
	}

	public virtual void CLICKQUIT()
	{
		if (quitclicked == 0)
		{
			quitclicked = 1;
			Application.LoadLevel("title");
		}
	}
}
