/*
 * Runs a five-button lock. The centre shows one of five textures, chosen at random and redrawn
 * every 2 seconds, and a button sinks only when it is clicked while its own symbol is shown. Main
 * caches the shared ROOT components and scene objects, then calls getRANDOM, which starts the
 * getRANDOM/setMIDDLE loop. Update turns a mouse release at camera position 4 into a raycast and
 * passes the hit name to checkClicks. Once all five buttons are down, checkifdone sets puzzledone,
 * which ends the redraw loop, raises the door and moves the camera; showleftnright turns clicks
 * back on 6 seconds later.
 */
using System;
using UnityEngine;

[Serializable]
public partial class pentaclepuzzle2 : MonoBehaviour
{
	private globalvars VARS;
	private cameramovetools cameratools;

	private audiomanager SFX;
	/// <summary>
	/// Set to 1 once, by checkifdone; while it is 0, setMIDDLE keeps rescheduling and Update
	/// accepts clicks.
	/// </summary>
	private int puzzledone;
	/// <summary>
	/// Each butNdone flips from 0 to 1 when its button is pressed and never resets, so a pressed
	/// button ignores later clicks.
	/// </summary>
	private int but1done;
	private int but2done;
	private int but3done;
	private int but4done;
	private int but5done;
	private int randomMAX;
	private int randomCHOICE;
	private GameObject MIDDLE;
	private GameObject BUT1;
	private GameObject BUT2;
	private GameObject BUT3;
	private GameObject BUT4;
	private GameObject BUT5;
	public Texture2D texture1;
	public Texture2D texture2;
	public Texture2D texture3;
	public Texture2D texture4;
	public Texture2D texture5;
	private Ray  ray;
	private RaycastHit  hit;
	private string clicked;

	public pentaclepuzzle2()
	{
	}

	public virtual void Main()
	{
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		randomMAX = 6;
		randomCHOICE = 1;
		// The int overload of Range excludes its upper bound, so with randomMAX 6 the result is 1
		// to 5, which matches the five textures indexed as randomCHOICE - 1.
		randomCHOICE = UnityEngine.Random.Range(1, randomMAX);
		MIDDLE = GameObject.Find("peyemiddle");
		BUT1 = GameObject.Find("pbut1");
		BUT2 = GameObject.Find("pbut2");
		BUT3 = GameObject.Find("pbut3");
		BUT4 = GameObject.Find("pbut4");
		BUT5 = GameObject.Find("pbut5");
		getRANDOM();
	}

	/// <summary>
	/// Shows the symbol for randomCHOICE on the centre and, while the puzzle is unsolved, draws a
	/// new one 2 s later, so each of the five buttons gets its turn.
	/// </summary>
	public virtual void setMIDDLE()
	{
		Texture2D[] textures = { texture1, texture2, texture3, texture4, texture5 };
		MIDDLE.GetComponent<Renderer>().material.mainTexture = textures[randomCHOICE - 1];
		if (puzzledone == 0)
		{
			Invoke("getRANDOM", 2);
		}
	}
	
	public virtual void getRANDOM()
	{
		randomCHOICE = UnityEngine.Random.Range(1, this.randomMAX);
		setMIDDLE();
	}

	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (VARS.CAMPOSITION == 4 && Input.GetMouseButtonUp(0))
		{
			if (!cameratools.cameramoving && puzzledone == 0)
			{
				if (Physics.Raycast(ray, out hit))
				{
					clicked = hit.collider.name;
					checkClicks();
				}
			}
		}
	}

	/// <summary>
	/// A click counts only if the hit name matches the button whose number equals randomCHOICE, for
	/// example pbut3 while randomCHOICE is 3. A wrong click changes nothing and does not reset
	/// progress.
	/// </summary>
	public virtual void checkClicks()
	{
		if (clicked == "pbut1" && randomCHOICE == 1 && but1done == 0)
		{
			but1done = 1;
			iTween.MoveBy(BUT1, iTween.Hash("y", -1, "time", 0.2f, "easetype", "linear"));
			print("but 1 clicked");
			SFX.playLOCKCLICK();
			checkifdone();
		}
		else
		{
			if (clicked == "pbut2" && randomCHOICE == 2 && but2done == 0)
			{
				but2done = 1;
				iTween.MoveBy(BUT2, iTween.Hash("y", -1, "time", 0.2f, "easetype", "linear"));
				print("but 2 clicked");
				SFX.playLOCKCLICK();
				checkifdone();
			}
			else
			{
				if (clicked == "pbut3" && randomCHOICE == 3 && but3done == 0)
				{
					but3done = 1;
					iTween.MoveBy(BUT3, iTween.Hash("y", -1, "time", 0.2f, "easetype", "linear"));
					print("but 3 clicked");
					SFX.playLOCKCLICK();
					checkifdone();
				}
				else
				{
					if (clicked == "pbut4" && randomCHOICE == 4 && but4done == 0)
					{
						but4done = 1;
						iTween.MoveBy(BUT4, iTween.Hash("y", -1, "time", 0.2f, "easetype", "linear"));
						print("but 4 clicked");
						SFX.playLOCKCLICK();
						checkifdone();
					}
					else
					{
						if (clicked == "pbut5" && randomCHOICE == 5 && but5done == 0)
						{
							but5done = 1;
							iTween.MoveBy(BUT5, iTween.Hash("y", -1, "time", 0.2f, "easetype", "linear"));
							print("but 5 clicked");
							SFX.playLOCKCLICK();
							checkifdone();
						}
					}
				}
			}
		}
	}

	public virtual void checkifdone()
	{
		if (but1done == 1 && but2done == 1 && but3done == 1 && but4done == 1 && but5done == 1)
		{
			puzzledone = 1;
			iTween.MoveBy(MIDDLE, iTween.Hash("y", -1, "time", 0.2f, "easetype", "linear"));
			SFX.playLOCKOPEN();
			cameratools.movevia2cameras("CAM4a", 2f, "CAM4a", 2f, 2f, 4);
			// showleftnright is what sets VARS.CLICKSACTIVE back to 1 after the camera move.
			Invoke("showleftnright", 6);
			iTween.MoveBy(GameObject.Find("demondoor1"), iTween.Hash("y", 7, "time", 4, "easetype", "linear"));
		}
	}

	public virtual void showleftnright()
	{
		VARS.CLICKSACTIVE = 1;
		GameObject.Find("CONTROL6").GetComponent<controlLEVEL6>().SHOWBUTTONS("101");
	}
}
