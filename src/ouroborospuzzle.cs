/*
 * Runs a nine-piece rotation lock: each piece has a state from 1 to 4 that tracks its quarter-turn
 * offset, and the lock opens when every piece is back at state 1. Main finds the piece objects,
 * and MIXEMUP instantly turns seven of them away from the solved position while setting their
 * states to match. Update polls for a left-button release at camera position 1 and hands the hit
 * name to checkClicks, which turns one piece a quarter turn, advances its state and calls
 * checkifdone. A shared piecemoving flag, cleared by RESETMOVING, lets only one piece turn at a
 * time, and puzzledone stops all input once the lock is solved.
 */
using System;
using System.Collections;
using UnityEngine;

[Serializable]
public class ouroborospuzzle : MonoBehaviour
{
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SFX;
	/// <summary>
	/// Set to 1 when any piece starts turning and back to 0 by RESETMOVING; while it is 1, clicks
	/// on all nine pieces are ignored.
	/// </summary>
	private int piecemoving;
	private int puzzledone;
	/// <summary>
	/// Each piece state is 1 plus the number of quarter turns the piece sits from its starting
	/// orientation, wrapping from 4 to 1; the constructor starts all nine at 1, which is the solved
	/// state.
	/// </summary>
	private int piece1num;
	private int piece2num;
	private int piece3num;
	private int piece4num;
	private int piece5num;
	private int piece6num;
	private int piece7num;
	private int piece8num;
	private int piece9num;
	private int randomMAX;
	private int randomCHOICE;
	private GameObject BUT1;
	private GameObject BUT2;
	private GameObject BUT3;
	private GameObject BUT4;
	private GameObject BUT5;
	private GameObject BUT6;
	private GameObject BUT7;
	private GameObject BUT8;
	private GameObject BUT9;
	private Ray ray;
	private RaycastHit hit;
	private string clicked;
	
	public ouroborospuzzle()
	{
		piece1num = 1;
		piece2num = 1;
		piece3num = 1;
		piece4num = 1;
		piece5num = 1;
		piece6num = 1;
		piece7num = 1;
		piece8num = 1;
		piece9num = 1;
	}
	
	public virtual void MIXEMUP()
	{
		Hashtable h;
		// iTween RotateBy amounts are fractions of a full turn, so 0.25 is one quarter turn, and
		// time 0 applies the turn at once. Each state is set to 1 plus the quarter turns applied,
		// e.g. a 0.5 turn gives piece 1 state 3. Pieces 3 and 5 are left at state 1.
		h = iTween.Hash(new object[] { "y", 0.5f, "time", 0, "islocal", true, "easetype", "linear" });
		iTween.RotateBy(BUT1, h);
		piece1num = 3;
		h = iTween.Hash(new object[] { "y", 0.25f, "time", 0, "islocal", true, "easetype", "linear" });
		iTween.RotateBy(BUT2, h);
		piece2num = 2;
		h = iTween.Hash(new object[] { "y", 0.75f, "time", 0, "islocal", true, "easetype", "linear" });
		iTween.RotateBy(BUT4, h);
		piece4num = 4;
		h = iTween.Hash(new object[] { "y", 0.5f, "time", 0, "islocal", true, "easetype", "linear" });
		iTween.RotateBy(BUT6, h);
		piece6num = 3;
		h = iTween.Hash(new object[] { "y", 0.25f, "time", 0, "islocal", true, "easetype", "linear" });
		iTween.RotateBy(BUT7, h);
		piece7num = 2;
		h = iTween.Hash(new object[] { "y", 0.5f, "time", 0, "islocal", true, "easetype", "linear" });
		iTween.RotateBy(BUT8, h);
		piece8num = 3;
		h = iTween.Hash(new object[] { "y", 0.75f, "time", 0, "islocal", true, "easetype", "linear" });
		iTween.RotateBy(BUT9, h);
		piece9num = 4;
	}
	
	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// This runs every frame rather than through OnMouseUp, so any collider hit is considered,
		// but only from camera position 1, only while the camera is still, and only until the
		// puzzle is solved.
		if (VARS.CAMPOSITION == 1 && Input.GetMouseButtonUp(0) && !cameratools.cameramoving && puzzledone == 0 && Physics.Raycast(ray, out hit))
		{
			clicked = hit.collider.name;
			checkClicks();
		}
	}
	
	public virtual void checkClicks()
	{
		if (clicked == "piece1" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT1, h);
			// The state wraps after four quarter turns: piece 1, mixed to state 3, needs two
			// clicks, 3 to 4 and then 4 to 1, to finish a full turn back to solved.
			if (piece1num < 4)
			{
				piece1num++;
			}
			else
			{
				piece1num = 1;
			}
			// The lock is released 0.25 s later, after the 0.1 s rotation has finished, so no
			// click can start a second tween while a piece is still turning.
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			// The check reads the new state at once, before the rotation has finished on screen.
			checkifdone();
			print("but 1 clicked = " + piece1num);
		}
		else if (clicked == "piece2" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT2, h);
			if (piece2num < 4)
			{
				piece2num++;
			}
			else
			{
				piece2num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 2 clicked = " + piece2num);
		}
		else if (clicked == "piece3" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT3, h);
			if (piece3num < 4)
			{
				piece3num++;
			}
			else
			{
				piece3num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 3 clicked = " + piece3num);
		}
		else if (clicked == "piece4" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT4, h);
			if (piece4num < 4)
			{
				piece4num++;
			}
			else
			{
				piece4num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 4 clicked = " + piece4num);
		}
		else if (clicked == "piece5" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT5, h);
			if (piece5num < 4)
			{
				piece5num++;
			}
			else
			{
				piece5num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 5 clicked = " + piece5num);
		}
		else if (clicked == "piece6" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT6, h);
			if (piece6num < 4)
			{
				piece6num++;
			}
			else
			{
				piece6num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 6 clicked = " + piece6num);
		}
		else if (clicked == "piece7" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT7, h);
			if (piece7num < 4)
			{
				piece7num++;
			}
			else
			{
				piece7num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 7 clicked = " + piece7num);
		}
		else if (clicked == "piece8" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT8, h);
			if (piece8num < 4)
			{
				piece8num++;
			}
			else
			{
				piece8num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 8 clicked = " + piece8num);
		}
		else if (clicked == "piece9" && piecemoving == 0)
		{
			piecemoving = 1;
			Hashtable h;
			h = iTween.Hash(new object[] { "y", 0.25f, "time", 0.1f, "islocal", true, "easetype", "linear" });
			iTween.RotateBy(BUT9, h);
			if (piece9num < 4)
			{
				piece9num++;
			}
			else
			{
				piece9num = 1;
			}
			Invoke("RESETMOVING", 0.25f);
			SFX.playLOCKCLICK();
			checkifdone();
			print("but 9 clicked = " + piece9num);
		}
	}
	
	public virtual void RESETMOVING()
	{
		piecemoving = 0;
	}
	
	public virtual void checkifdone()
	{
		if (piece1num == 1 && piece2num == 1 && piece3num == 1 && piece4num == 1 && piece5num == 1 && piece6num == 1 && piece7num == 1 && piece8num == 1 && piece9num == 1)
		{
			// Setting puzzledone stops Update from handling further clicks; the camera move, the
			// door opening on CONTROL6 and the delayed showleftnright all follow from this single
			// solve.
			puzzledone = 1;
			SFX.playLOCKOPEN();
			cameratools.movevia2cameras("CAM1", 2.0f, "CAM1", 2.0f, 2.0f, 1);
			Invoke("showleftnright", 6.0f);
			GameObject.Find("CONTROL6").GetComponent<controlLEVEL6>().OPENDOORS();
		}
	}
	
	public virtual void showleftnright()
	{
		// Runs six seconds after the solve: it turns clicks back on in globalvars and has CONTROL6
		// show its buttons, passing "101".
		VARS.CLICKSACTIVE = 1;
		GameObject.Find("CONTROL6").GetComponent<controlLEVEL6>().SHOWBUTTONS("101");
	}
	
	public virtual void Main()
	{
		VARS = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools) GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		randomMAX = 6;
		randomCHOICE = 1;
		randomCHOICE = UnityEngine.Random.Range(1, randomMAX);
		BUT1 = GameObject.Find("piece1");
		BUT2 = GameObject.Find("piece2");
		BUT3 = GameObject.Find("piece3");
		BUT4 = GameObject.Find("piece4");
		BUT5 = GameObject.Find("piece5");
		BUT6 = GameObject.Find("piece6");
		BUT7 = GameObject.Find("piece7");
		BUT8 = GameObject.Find("piece8");
		BUT9 = GameObject.Find("piece9");
		// MIXEMUP rotates the BUT objects found above, so it has to run after them.
		MIXEMUP();
	}
}
