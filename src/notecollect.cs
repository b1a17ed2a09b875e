/*
 * Lets the player pick up one numbered note by clicking it, and keeps already collected notes out
 * of the scene. Main caches the shared components on ROOT and MAINPANEL, then schedules
 * checkNOTES, which removes every note object whose got-flag is already set. A mouse release on
 * the note passes OnMouseUp's state guards and a fresh raycast, and the hit name goes to
 * checkClicks. When that name, the level, the camera position and the flag all agree, checkClicks
 * records the note in the shared globalvars state and in PlayerPrefs, gives feedback through
 * NOTECOLLECTED, removes the object and opens the note view.
 */
using System;
using UnityEngine;

[Serializable]
public class notecollect : MonoBehaviour
{
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SOUND;
	private SHOWSOMETEXT SHOWTEXT;
	/// <summary>
	/// Which note this instance is; checkClicks acts only when it matches the number in the clicked
	/// collider's name, e.g. ID 5 with NOTE5.
	/// </summary>
	public int ID;
	/// <summary>
	/// Camera position from which this note can be taken; it is compared with VARS.CAMPOSITION, so
	/// clicks from any other view are ignored.
	/// </summary>
	public int CAM;
	private GameObject overTEXTbox;
	private Ray ray;
	private RaycastHit hit;
	private object overStuff;
	private string clicked;
	
	public virtual void OnMouseUp()
	{
		// OnMouseUp only says the press began on this object, so a second raycast from the release
		// position decides what is under the cursor, and that hit's name, not this object's, is
		// what checkClicks matches.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Clicks are dropped while the camera is moving, while the inventory is open, while BGOPEN
		// is nonzero or while CLICKSACTIVE is anything but 1; a raycast miss leaves clicked
		// unchanged and skips checkClicks.
		if (!cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1 && Physics.Raycast(ray, out hit))
		{
			clicked = hit.collider.name;
			checkClicks();
		}
	}
	
	public virtual void NOTECOLLECTED()
	{
		print("NOTE COLLECTED");
		print("NOTES GOT = " + VARS.notesgot);
		// notesgot has already been incremented by checkClicks, so the count shown includes this
		// note: with 4 held before, the bar reads 5 OF 12.
		SHOWTEXT.SHOWTEXTBAR("YOU HAVE COLLECTED A NOTE. YOU NOW HAVE " + VARS.notesgot + " OF 12.", 4);
		SOUND.playCOLLECT();
		VARS.ADDSCORENOPOPUP(100);
	}
	
	public virtual void checkClicks()
	{
		// Notes belong to levels out of numeric order: level 1 holds 1 to 3, level 2 holds 4,
		// level 3 holds 5 and 6, level 4 holds 9 to 11, level 5 holds 7 and 8, and level 6 holds
		// 12. Every branch tests the same five conditions and repeats the same steps; because ID
		// has one value, at most one branch can fire per click.
		if (VARS.LEVELNUM == 1)
		{
			if (ID == 1 && clicked == "NOTE1" && VARS.CAMPOSITION == CAM && VARS.note1got == 0)
			{
				// Every branch requires its flag to be 0, so setting it here blocks a second
				// pickup. The flag and the new count are written to PlayerPrefs and saved before
				// any feedback runs, so the pickup is stored even if a later step fails.
				VARS.note1got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note1got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				// Destroy takes effect at the end of the frame, so SHOWNOTE on the next line still
				// runs from this live component.
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(1);
			}
			else if (ID == 2 && clicked == "NOTE2" && VARS.CAMPOSITION == CAM && VARS.note2got == 0)
			{
				VARS.note2got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note2got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(2);
			}
			else if (ID == 3 && clicked == "NOTE3" && VARS.CAMPOSITION == CAM && VARS.note3got == 0)
			{
				VARS.note3got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note3got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(3);
			}
		}
		if (VARS.LEVELNUM == 2 && ID == 4 && clicked == "NOTE4" && VARS.CAMPOSITION == CAM && VARS.note4got == 0)
		{
			VARS.note4got = 1;
			VARS.notesgot++;
			
			PlayerPrefs.SetInt("note4got", 1);
			PlayerPrefs.SetInt("notesgot", VARS.notesgot);
			PlayerPrefs.Save();
			
			NOTECOLLECTED();
			SOUND.playTAKE();
			UnityEngine.Object.Destroy(gameObject);
			VARS.SHOWNOTE(4);
		}
		if (VARS.LEVELNUM == 3)
		{
			if (ID == 5 && clicked == "NOTE5" && VARS.CAMPOSITION == CAM && VARS.note5got == 0)
			{
				VARS.note5got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note5got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(5);
			}
			if (ID == 6 && clicked == "NOTE6" && VARS.CAMPOSITION == CAM && VARS.note6got == 0)
			{
				VARS.note6got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note6got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(6);
			}
		}
		if (VARS.LEVELNUM == 4)
		{
			if (ID == 9 && clicked == "NOTE9" && VARS.CAMPOSITION == CAM && VARS.note9got == 0)
			{
				VARS.note9got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note9got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(9);
			}
			if (ID == 10 && clicked == "NOTE10" && VARS.CAMPOSITION == CAM && VARS.note10got == 0)
			{
				VARS.note10got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note10got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(10);
			}
			if (ID == 11 && clicked == "NOTE11" && VARS.CAMPOSITION == CAM && VARS.note11got == 0)
			{
				VARS.note11got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note11got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(11);
			}
		}
		if (VARS.LEVELNUM == 5)
		{
			if (ID == 7 && clicked == "NOTE7" && VARS.CAMPOSITION == CAM && VARS.note7got == 0)
			{
				VARS.note7got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note7got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(7);
			}
			if (ID == 8 && clicked == "NOTE8" && VARS.CAMPOSITION == CAM && VARS.note8got == 0)
			{
				VARS.note8got = 1;
				VARS.notesgot++;
				
				PlayerPrefs.SetInt("note8got", 1);
				PlayerPrefs.SetInt("notesgot", VARS.notesgot);
				PlayerPrefs.Save();
				
				NOTECOLLECTED();
				SOUND.playTAKE();
				UnityEngine.Object.Destroy(gameObject);
				VARS.SHOWNOTE(8);
			}
		}
		if (VARS.LEVELNUM == 6 && ID == 12 && clicked == "NOTE12" && VARS.CAMPOSITION == CAM && VARS.note12got == 0)
		{
			VARS.note12got = 1;
			VARS.notesgot++;
			
			PlayerPrefs.SetInt("note12got", 1);
			PlayerPrefs.SetInt("notesgot", VARS.notesgot);
			PlayerPrefs.Save();
			
			NOTECOLLECTED();
			SOUND.playTAKE();
			UnityEngine.Object.Destroy(gameObject);
			VARS.SHOWNOTE(12);
		}
	}
	
	public virtual void checkNOTES()
	{
		// Checks all twelve notes whatever the level, destroying each note object still in the
		// scene whose flag is 1; a name not present in the scene makes Find return null, and that
		// note is skipped.
		if (VARS.note1got == 1 && GameObject.Find("NOTE1") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE1"));
		}
		if (VARS.note2got == 1 && GameObject.Find("NOTE2") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE2"));
		}
		if (VARS.note3got == 1 && GameObject.Find("NOTE3") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE3"));
		}
		if (VARS.note4got == 1 && GameObject.Find("NOTE4") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE4"));
		}
		if (VARS.note5got == 1 && GameObject.Find("NOTE5") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE5"));
		}
		if (VARS.note6got == 1 && GameObject.Find("NOTE6") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE6"));
		}
		if (VARS.note7got == 1 && GameObject.Find("NOTE7") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE7"));
		}
		if (VARS.note8got == 1 && GameObject.Find("NOTE8") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE8"));
		}
		if (VARS.note9got == 1 && GameObject.Find("NOTE9") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE9"));
		}
		if (VARS.note10got == 1 && GameObject.Find("NOTE10") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE10"));
		}
		if (VARS.note11got == 1 && GameObject.Find("NOTE11") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE11"));
		}
		if (VARS.note12got == 1 && GameObject.Find("NOTE12") != null)
		{
			UnityEngine.Object.Destroy(GameObject.Find("NOTE12"));
		}
	}
	
	public virtual void Main()
	{
		// ROOT and MAINPANEL must exist with these components, and every other method uses the
		// cached references, so a click before Main has run would reach null fields.
		VARS = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools) GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SOUND = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		SHOWTEXT = (SHOWSOMETEXT) GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));
		overTEXTbox = GameObject.Find("OVERTEXT");
		// checkNOTES runs half a second later rather than at once, reading the note flags as they
		// stand at that moment.
		Invoke("checkNOTES", 0.5f);
	}
}
