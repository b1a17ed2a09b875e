/*
 * Handles the nine tablet pieces spread across levels 3 to 6. Main caches the shared ROOT
 * components, the text panel and an overlay object, then after 0.5 seconds checkSTUFF removes any
 * tablet already marked collected for the current level. A click goes through OnMouseUp to
 * checkClicks, which accepts a piece only when this component's ID, the hit name, the level and
 * the camera position all match and the piece's flag is still 0. Collecting a piece sets its flag,
 * increments piecesgot, saves both to PlayerPrefs and calls DESTROYSTUFF for the score, message,
 * sound and removal.
 */
using System;
using UnityEngine;

[Serializable]
public class tabletcollect : MonoBehaviour
{
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SOUND;
	private SHOWSOMETEXT SHOWTEXT;
	public int ID;
	public int CAM;
	private GameObject overTEXTbox;
	private Ray  ray;
	private RaycastHit  hit;
	private object overStuff;
	private string clicked;

	public virtual void Main()
	{
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SOUND = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		SHOWTEXT = (SHOWSOMETEXT)GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));
		overTEXTbox = GameObject.Find("OVERTEXT");
		Invoke("checkSTUFF", 0.5f);
	}

	public virtual void OnMouseUp()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1)
		{
			if (Physics.Raycast(ray, out hit))
			{
				clicked = hit.collider.name;
				checkClicks();
			}
		}
		// A second path for level 6 while VARS.falling is 1. It skips the CLICKSACTIVE and
		// camera-moving checks, handles only tablet 8 (which checkClicks has no case for), and
		// reuses the ray computed above.
		if (VARS.LEVELNUM == 6 && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.falling == 1)
		{
			if (Physics.Raycast(ray, out hit))
			{
				Debug.Log(hit.collider.name);
				clicked = hit.collider.name;
				if (ID == 8 && clicked == "TABLET8" && VARS.CAMPOSITION == CAM && VARS.piece8got == 0)
				{
					VARS.piece8got = 1;
					// The count goes up before DESTROYSTUFF runs, so COLLECTED shows the new
					// total; for example, with 2 pieces held the message reads 3 OF 9.
					VARS.piecesgot++;
					// Both keys are saved at once, so the piece is already marked collected when
					// checkSTUFF runs on a later load of the level.
					PlayerPrefs.SetInt("piece8got", 1);
					PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
					PlayerPrefs.Save();
					DESTROYSTUFF();
				}
			}
		}
	}

	public virtual void COLLECTED()
	{
		print("TABLET COLLECTED");
		print(("PIECESGOT = " + VARS.piecesgot));
		SHOWTEXT.SHOWTEXTBAR(("YOU HAVE COLLECTED A PIECE OF THE TABLET. YOU NOW HAVE " + VARS.piecesgot + " OF 9."), 4);
		SOUND.playCOLLECT();
	}

	/// <summary>
	/// Level 3 holds tablets 1 and 2, level 4 holds 6 and 7, level 5 holds 3, 4 and 5, and level 6
	/// holds 9 here plus 8 on the falling path. The flag check stops a piece from being counted
	/// twice.
	/// </summary>
	public virtual void checkClicks()
	{
		if (VARS.LEVELNUM == 3)
		{
			if (ID == 1 && clicked == "TABLET1" && VARS.CAMPOSITION == CAM && VARS.piece1got == 0)
			{
				VARS.piece1got = 1;
				VARS.piecesgot++;
				PlayerPrefs.SetInt("piece1got", 1);
				PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
				PlayerPrefs.Save();
				DESTROYSTUFF();
			}
			if (ID == 2 && clicked == "TABLET2" && VARS.CAMPOSITION == CAM && VARS.piece2got == 0)
			{
				VARS.piece2got = 1;
				VARS.piecesgot++;
				PlayerPrefs.SetInt("piece2got", 1);
				PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
				PlayerPrefs.Save();
				DESTROYSTUFF();
			}
		}
		if (VARS.LEVELNUM == 4)
		{
			if (ID == 6 && clicked == "TABLET6" && VARS.CAMPOSITION == CAM && VARS.piece6got == 0)
			{
				VARS.piece6got = 1;
				VARS.piecesgot++;
				PlayerPrefs.SetInt("piece6got", 1);
				PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
				PlayerPrefs.Save();
				DESTROYSTUFF();
			}
			if (ID == 7 && clicked == "TABLET7" && VARS.CAMPOSITION == CAM && VARS.piece7got == 0)
			{
				VARS.piece7got = 1;
				VARS.piecesgot++;
				PlayerPrefs.SetInt("piece7got", 1);
				PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
				PlayerPrefs.Save();
				DESTROYSTUFF();
			}
		}
		if (VARS.LEVELNUM == 5)
		{
			if (ID == 3 && clicked == "TABLET3" && VARS.CAMPOSITION == CAM && VARS.piece3got == 0)
			{
				VARS.piece3got = 1;
				VARS.piecesgot++;
				PlayerPrefs.SetInt("piece3got", 1);
				PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
				PlayerPrefs.Save();
				DESTROYSTUFF();
			}
			if (ID == 4 && clicked == "TABLET4" && VARS.CAMPOSITION == CAM && VARS.piece4got == 0)
			{
				VARS.piece4got = 1;
				VARS.piecesgot++;
				PlayerPrefs.SetInt("piece4got", 1);
				PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
				PlayerPrefs.Save();
				DESTROYSTUFF();
			}
			if (ID == 5 && clicked == "TABLET5" && VARS.CAMPOSITION == CAM && VARS.piece5got == 0)
			{
				VARS.piece5got = 1;
				VARS.piecesgot++;
				PlayerPrefs.SetInt("piece5got", 1);
				PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
				PlayerPrefs.Save();
				DESTROYSTUFF();
			}
		}
		if (VARS.LEVELNUM == 6 && (ID == 9 && clicked == "TABLET9" && VARS.CAMPOSITION == CAM && VARS.piece9got == 0))
		{
			VARS.piece9got = 1;
			VARS.piecesgot++;
			PlayerPrefs.SetInt("piece9got", 1);
			PlayerPrefs.SetInt("piecesgot", VARS.piecesgot);
			PlayerPrefs.Save();
			DESTROYSTUFF();
		}
	}

	/// <summary>
	/// COLLECTED reads VARS.piecesgot, so callers must increment it before calling here.
	/// </summary>
	public virtual void DESTROYSTUFF()
	{
		VARS.ADDSCORENOPOPUP(50);
		COLLECTED();
		SOUND.playTAKE();
		UnityEngine.Object.Destroy(gameObject);
	}

	/// <summary>
	/// Each instance scans every tablet of the current level by name, not just itself, and destroys
	/// those whose piece flag is 1; the null checks skip tablets that are already gone.
	/// </summary>
	public virtual void checkSTUFF()
	{
		if (VARS.LEVELNUM == 3)
		{
			if (VARS.piece1got == 1 && GameObject.Find("TABLET1") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET1"));
			}
			if (VARS.piece2got == 1 && GameObject.Find("TABLET2") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET2"));
			}
		}
		if (VARS.LEVELNUM == 4)
		{
			if (VARS.piece6got == 1 && GameObject.Find("TABLET6") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET6"));
			}
			if (VARS.piece7got == 1 && GameObject.Find("TABLET7") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET7"));
			}
		}
		if (VARS.LEVELNUM == 5)
		{
			if (VARS.piece3got == 1 && GameObject.Find("TABLET3") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET3"));
			}
			if (VARS.piece4got == 1 && GameObject.Find("TABLET4") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET4"));
			}
			if (VARS.piece5got == 1 && GameObject.Find("TABLET5") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET5"));
			}
		}
		if (VARS.LEVELNUM == 6)
		{
			if (VARS.piece8got == 1 && GameObject.Find("TABLET8") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET8"));
			}
			if (VARS.piece9got == 1 && GameObject.Find("TABLET9") != null)
			{
				UnityEngine.Object.Destroy(GameObject.Find("TABLET9"));
			}
		}
	}
}
