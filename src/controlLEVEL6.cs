/*
 * Runs one point-and-click level. Main looks up shared components on the ROOT object, finds the
 * scene objects, parks the staircase blocks out of place and schedules STARTLEVEL6 to show the
 * intro text. Each frame, Update turns the camera through TURNCAMERA, raycasts under the mouse to
 * set hover text in checkOVERS, and on a gated left click hands the collider name to CHECKCLICKS,
 * which moves between numbered camera positions kept in VARS.CAMPOSITION. The stairsactive and
 * quadrantsopened flags set by RAISESTAIRS and OPENDOORS gate reaching CAM7 and the pit click.
 * Clicking the open pit starts a timed Invoke chain of SHAKE, WARP and ENDLEVEL6.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System;

[Serializable]
public class controlLEVEL6 : MonoBehaviour
{
	private globalvars @global;

	private globalvars VARS;

	private cameramovetools cameratools;

	private audiomanager SFX;

	private lockpickstuff PICK;

	public GameObject Q1;

	public GameObject Q2;

	public GameObject Q3;

	public GameObject Q4;

	public GameObject Q5;

	public GameObject BLOCK1;

	public GameObject BLOCK2;

	public GameObject BLOCK3;

	public GameObject BLOCK4;

	public GameObject BLOCK5;

	/// <summary>
	/// Stays 0 until RAISESTAIRS sets it to 1; the CAM1HIT7 click and its hover text need 1.
	/// </summary>
	public int stairsactive;

	/// <summary>
	/// Stays 0 until OPENDOORS sets it to 1; at CAM7 it picks the pit hover text and enables the
	/// pit click.
	/// </summary>
	public int quadrantsopened;

	public ParticleSystem pitSMOKE;

	public SHOWSOMETEXT SHOWTEXTOBJECT;

	private int backcode;

	/// <summary>
	/// Set to 1 on left mouse press and 0 on release; TURNCAMERA pairs it with clicked to decide
	/// whether a turn continues.
	/// </summary>
	private int buttondown;

	private Ray ray;

	private RaycastHit hit;

	/// <summary>
	/// Collider name of the last accepted click; TURNCAMERA clears it only when a LEFT or RIGHT
	/// turn is released.
	/// </summary>
	public string clicked;

	private string overSTUFF;

	public bool escaped;

	public bool attacking;

	public string TEXTSTRING;

	public GameObject MAINCAMERA;

	/// <summary>
	/// Signed rate for Rotate around the camera's up axis: -80 turns left, 80 turns right, and
	/// after release it coasts toward 0.
	/// </summary>
	public float TURNSPEED;

	/// <summary>
	/// 1 while turning left, 2 while turning right, 0 when not held, which lets TURNCAMERA coast.
	/// </summary>
	public int TDIRECTION;

	/// <summary>
	/// Keeps the last turn direction after release so the coast branch knows which sign of
	/// TURNSPEED to shrink toward zero.
	/// </summary>
	public string TURNING;

	public int direction;

	public GameObject BUTTONBACK;

	public GameObject BUTTONLEFT;

	public GameObject BUTTONRIGHT;

	public tempvars TEMPvars;

	/// <summary>
	/// Starting at "NONE" sends TURNCAMERA's coast branch straight to TURNSPEED = 0 before any turn
	/// has happened.
	/// </summary>
	public controlLEVEL6()
	{
		TURNING = "NONE";
	}

	/// <summary>
	/// Sets quadrantsopened at once, so the pit is clickable while the five quadrants are still
	/// sliding. MoveBy is relative, so each quadrant moves 8 local x units over 5 seconds, and a
	/// second call would shift them another 8.
	/// </summary>
	public virtual void OPENDOORS()
	{
		quadrantsopened = 1;
		pitSMOKE.Play();
		SFX.playUNLOCK5();
		iTween.MoveBy(Q1, iTween.Hash(new object[] { "x", 8, "time", 5, "easetype", "linear", "isLocal", true }));
		iTween.MoveBy(Q2, iTween.Hash(new object[] { "x", 8, "time", 5, "easetype", "linear", "isLocal", true }));
		iTween.MoveBy(Q3, iTween.Hash(new object[] { "x", 8, "time", 5, "easetype", "linear", "isLocal", true }));
		iTween.MoveBy(Q4, iTween.Hash(new object[] { "x", 8, "time", 5, "easetype", "linear", "isLocal", true }));
		iTween.MoveBy(Q5, iTween.Hash(new object[] { "x", 8, "time", 5, "easetype", "linear", "isLocal", true }));
	}

	/// <summary>
	/// The delays stagger the blocks: block1 starts at 0 s and block5 at 4 s, each taking 1 s, so
	/// the staircase is complete after 5 s. Target local heights rise in roughly one-unit steps
	/// from -1.98 to 1.99, coming down from the y 50 where Main parked them.
	/// </summary>
	public virtual void RAISESTAIRS()
	{
		stairsactive = 1;
		SFX.playUNLOCK5();
		iTween.MoveTo(BLOCK1, iTween.Hash(new object[] { "y", -1.98f, "time", 1, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK2, iTween.Hash(new object[] { "y", -1f, "time", 1, "delay", 1, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK3, iTween.Hash(new object[] { "y", -0.1f, "time", 1, "delay", 2, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK4, iTween.Hash(new object[] { "y", 1.01f, "time", 1, "delay", 3, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK5, iTween.Hash(new object[] { "y", 1.99f, "time", 1, "delay", 4, "easetype", "linear", "isLocal", true }));
	}

	/// <summary>
	/// Builds four paragraphs into TEXTSTRING, shows them through VARS, records level 6 and room 1
	/// in VARS and PlayerPrefs, enables clicks, and shows the left and right buttons with the back
	/// button hidden.
	/// </summary>
	public virtual void STARTLEVEL6()
	{
		TEXTSTRING = "That thing knocked me unconscious. I dreamt about sinister things, things so evil and twisted that my mind feels infected with them. I cannot get those foul images out of my head.\n\n";
		TEXTSTRING = TEXTSTRING + "Waking to the stench of rotting fish guts and other fetid waste products is almost enough to make me pass back out and choke to death on my own vomit.\n\n";
		TEXTSTRING = TEXTSTRING + "The feeling of a dark and unimaginable evil pervades this place, I can feel that Typhon is near. It is inside my brain, my mind and my body. Hopefully, what little control over myself that I still have will be enough to get out of here.\n\n";
		TEXTSTRING = TEXTSTRING + "Every step I take feels like I’m getting closer to being free. But is it real or am I just being setup for a greater fall?";
		VARS.SHOWTEXTMESSAGE(TEXTSTRING);
		VARS.LEVELNUM = 6;
		PlayerPrefs.SetInt("LEVELNUM", 6);
		VARS.ROOM = 1;
		PlayerPrefs.SetInt("ROOM", 1);
		VARS.CLICKSACTIVE = 1;
		PlayerPrefs.Save();
		SHOWBUTTONS("101");
	}

	public virtual new void Update()
	{
		// Runs before the input checks. While a turn is held it sets cameratools.cameramoving,
		// which blocks the hover and click handling below.
		TURNCAMERA();
		// Testing shortcuts: keys 1 to 5 jump to CAM7, CAM2, CAM3, CAM4 and CAM5. Key 6 returns to
		// CAM1 and runs OPENDOORS and RAISESTAIRS, and space resets every global var.
		if (VARS.TESTING == 1)
		{
			if (Input.GetKeyDown("1"))
			{
				VARS.CLICKSACTIVE = 1;
				VARS.CAMPOSITION = 7;
				cameratools.Movetotarget("CAM7", VARS.camspeed);
				CLEARTEXT();
			}
			else
			{
				if (Input.GetKeyDown("2"))
				{
					VARS.CLICKSACTIVE = 1;
					VARS.CAMPOSITION = 2;
					cameratools.Movetotarget("CAM2", VARS.camspeed);
					CLEARTEXT();
				}
				else
				{
					if (Input.GetKeyDown("3"))
					{
						VARS.CLICKSACTIVE = 1;
						VARS.CAMPOSITION = 3;
						cameratools.Movetotarget("CAM3", VARS.camspeed);
						CLEARTEXT();
					}
					else
					{
						if (Input.GetKeyDown("4"))
						{
							VARS.CLICKSACTIVE = 1;
							VARS.CAMPOSITION = 4;
							cameratools.Movetotarget("CAM4", VARS.camspeed);
							CLEARTEXT();
						}
						else
						{
							if (Input.GetKeyDown("5"))
							{
								VARS.CLICKSACTIVE = 1;
								VARS.CAMPOSITION = 5;
								cameratools.Movetotarget("CAM5", VARS.camspeed);
								CLEARTEXT();
							}
							else
							{
								if (Input.GetKeyDown("6"))
								{
									VARS.CLICKSACTIVE = 1;
									VARS.CAMPOSITION = 1;
									cameratools.Movetotarget("CAM1", VARS.camspeed);
									CLEARTEXT();
									Invoke("OPENDOORS", 0);
									Invoke("RAISESTAIRS", 0);
								}
								else
								{
									if (Input.GetKeyDown("space"))
									{
										VARS.resetALLVARS();
										MonoBehaviour.print("ALL VARS RESET!!!!!!!!!!!!!");
									}
								}
							}
						}
					}
				}
			}
		}
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Hover text updates only while the camera is still, the inventory is closed, BGOPEN is 0
		// and clicks are active.
		if (Physics.Raycast(ray, out hit) && !cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1)
		{
			overSTUFF = hit.collider.name;
			checkOVERS();
		}
		// buttondown is tracked outside every gate, so releasing the mouse mid-turn still stops
		// the turn even while cameramoving blocks clicks.
		if (Input.GetMouseButtonDown(0))
		{
			buttondown = 1;
		}
		if (Input.GetMouseButtonUp(0))
		{
			buttondown = 0;
		}
		// A click also needs a fresh raycast hit and the pointer off any UI element. The same
		// gates as hover apply, and CLEARTEXT wipes the hover text before dispatch.
		if (Input.GetMouseButtonDown(0) && !cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1 && Physics.Raycast(ray, out hit) && !EventSystem.current.IsPointerOverGameObject())
		{
			MonoBehaviour.print("OBJECT CLICKED = " + hit.collider.name);
			clicked = hit.collider.name;
			CLEARTEXT();
			CHECKCLICKS();
		}
	}

	/// <summary>
	/// Dispatches on the current position and the clicked name. Positions link 1–2, 2–3, 3–4, 4–5
	/// and 5–1; 1 leads to 7 once the stairs are up, 7 back to 1, and the open pit at 7 leads to 8.
	/// Names that match nothing at the current position are ignored.
	/// </summary>
	public virtual void CHECKCLICKS()
	{
		if (VARS.CAMPOSITION == 1)
		{
			if (clicked == "CAM1HIT2")
			{
				MonoBehaviour.print("CAM 1 HIT 2 CLICKED");
				cameratools.Movetotargetonly("CAM2", VARS.camspeed);
				VARS.CAMPOSITION = 2;
			}
			else
			{
				if (clicked == "CAM1HIT7" && stairsactive == 1)
				{
					MonoBehaviour.print("CAM 1 HIT 7 CLICKED");
					// The staircase trip moves at double camspeed, and "010" leaves only the back
					// button visible at CAM7.
					cameratools.Movetotarget("CAM7", VARS.camspeed * 2);
					VARS.CAMPOSITION = 7;
					SHOWBUTTONS("010");
				}
				else
				{
					if (clicked == "CAM1HIT5")
					{
						MonoBehaviour.print("CAM 1 HIT 5 CLICKED");
						cameratools.Movetotargetonly("CAM5", VARS.camspeed);
						VARS.CAMPOSITION = 5;
					}
				}
			}
		}
		else
		{
			if (VARS.CAMPOSITION == 2)
			{
				if (clicked == "CAM2HIT1")
				{
					MonoBehaviour.print("CAM 2 HIT 1 CLICKED");
					cameratools.Movetotarget("CAM1", VARS.camspeed);
					VARS.CAMPOSITION = 1;
				}
				else
				{
					if (clicked == "CAM2HIT3")
					{
						MonoBehaviour.print("CAM 2 HIT 3 CLICKED");
						cameratools.Movetotargetonly("CAM3", VARS.camspeed);
						VARS.CAMPOSITION = 3;
					}
					else
					{
						// Either the box or its lid starts lockpick 7, but only while lock7done is
						// 0 and itemACTIVE is 4.
						if ((clicked == "BOX7" && VARS.lock7done == 0 && VARS.itemACTIVE == 4) || (clicked == "LID7" && VARS.lock7done == 0 && VARS.itemACTIVE == 4))
						{
							MonoBehaviour.print("LOCK BOX 7 CLICKED!!!!!!!");
							PICK.STARTLOCKPICK(7, 0.04f, 6f);
						}
					}
				}
			}
			else
			{
				if (VARS.CAMPOSITION == 3)
				{
					if (clicked == "CAM3HIT2")
					{
						MonoBehaviour.print("CAM 3 HIT 2 CLICKED");
						cameratools.Movetotargetonly("CAM2", VARS.camspeed);
						VARS.CAMPOSITION = 2;
					}
					else
					{
						if (clicked == "CAM3HIT4")
						{
							MonoBehaviour.print("CAM 3 HIT 4 CLICKED");
							cameratools.Movetotargetonly("CAM4", VARS.camspeed);
							VARS.CAMPOSITION = 4;
						}
						else
						{
							// Same rule as box 7, with lock 8's own arguments.
							if ((clicked == "BOX8" && VARS.lock8done == 0 && VARS.itemACTIVE == 4) || (clicked == "LID8" && VARS.lock8done == 0 && VARS.itemACTIVE == 4))
							{
								MonoBehaviour.print("LOCK BOX 8 CLICKED!!!!!!!");
								PICK.STARTLOCKPICK(8, 0.05f, 7f);
							}
						}
					}
				}
				else
				{
					if (VARS.CAMPOSITION == 4)
					{
						if (clicked == "CAM4HIT3")
						{
							MonoBehaviour.print("CAM 4 HIT 3 CLICKED");
							cameratools.Movetotargetonly("CAM3", VARS.camspeed);
							VARS.CAMPOSITION = 3;
						}
						else
						{
							if (clicked == "CAM4HIT5")
							{
								MonoBehaviour.print("CAM 4 HIT 5 CLICKED");
								cameratools.Movetotargetonly("CAM5", VARS.camspeed);
								VARS.CAMPOSITION = 5;
							}
						}
					}
					else
					{
						if (VARS.CAMPOSITION == 5)
						{
							if (clicked == "CAM5HIT4")
							{
								MonoBehaviour.print("CAM 5 HIT 4 CLICKED");
								cameratools.Movetotargetonly("CAM4", VARS.camspeed);
								VARS.CAMPOSITION = 4;
							}
							else
							{
								if (clicked == "CAM5HIT1")
								{
									MonoBehaviour.print("CAM 5 HIT 1 CLICKED");
									cameratools.Movetotarget("CAM1", VARS.camspeed);
									VARS.CAMPOSITION = 1;
								}
							}
						}
						else
						{
							if (VARS.CAMPOSITION == 7)
							{
								if (clicked == "BACK")
								{
									MonoBehaviour.print("CAM 7 BACK CLICKED");
									cameratools.Movetotarget("CAM1", VARS.camspeed * 2);
									VARS.CAMPOSITION = 1;
									SHOWBUTTONS("101");
								}
								else
								{
									// Sets falling, tweens snakehead to local (2, -19, 1) over 2
									// s, plays bite at 1.3 speed, starts BLACKBITS and sends the
									// camera to CAM8 at four times camspeed. All buttons are
									// hidden. SHAKE fires at 4 s and WARP at 6 s, and WARP queues
									// ENDLEVEL6 2 s later, so the level ends 8 s after the click.
									if (clicked == "CAM7PIT" && quadrantsopened == 1)
									{
										MonoBehaviour.print("CAM 7 PIT CLICKED");
										VARS.falling = 1;
										SFX.playEATU();
										iTween.MoveTo(GameObject.Find("snakehead"), iTween.Hash(new object[] { "x", 2, "y", -19, "z", 1, "time", 2, "easetype", "linear", "isLocal", true }));
										GameObject.Find("snakehead").GetComponent<Animation>()["bite"].speed = 1.3f;
										GameObject.Find("snakehead").GetComponent<Animation>().Play("bite");
										GameObject.Find("BLACKBITS").GetComponent<ParticleSystem>().Play();
										cameratools.Movetotarget("CAM8", VARS.camspeed * 4);
										VARS.CAMPOSITION = 8;
										SHOWBUTTONS("000");
										Invoke("SHAKE", 4);
										Invoke("WARP", 6);
									}
								}
							}
						}
					}
				}
			}
		}
	}

	public virtual void SHAKE()
	{
		cameratools.Camerashake(0.2f, 0.2f, 0.2f, 4);
	}

	public virtual void WARP()
	{
		VARS.FOVOUT();
		SFX.playTELEPORT1CLOSE();
		// The 2-second delay places ENDLEVEL6 at 8 s after the pit click.
		Invoke("ENDLEVEL6", 2);
	}

	public virtual void ENDLEVEL6()
	{
		MonoBehaviour.print("LEVEL 6 ENDED");
		// Temp vars are destroyed before VARS.ENDLEVEL runs.
		DESTROYTEMPVARS();
		VARS.ENDLEVEL();
	}

	public virtual void removepoints()
	{
		VARS.MINUSPOINTS(10);
	}

	/// <summary>
	/// Only matching names write DESCRIPTION and itemMODE; any other name leaves the previous
	/// values. Checks run in order (HITQUAD, navigation, then the current position), so a later
	/// match overwrites an earlier one. itemMODE is 1 when cleared, 2 for scene hotspots, and 3 to
	/// 5 for the back, left and right controls.
	/// </summary>
	public virtual void checkOVERS()
	{
		if (VARS.BGOPEN == 0 && overSTUFF == "HITQUAD")
		{
			VARS.DESCRIPTION = string.Empty;
			VARS.itemMODE = 1;
		}
		checkNAVOVERS();
		if (VARS.CAMPOSITION == 1)
		{
			if (overSTUFF == "CAM1HIT2")
			{
				VARS.DESCRIPTION = "Look over here.";
				VARS.itemMODE = 2;
			}
			else
			{
				if (overSTUFF == "CAM1HIT5")
				{
					VARS.DESCRIPTION = "Look over here.";
					VARS.itemMODE = 2;
				}
				else
				{
					if (overSTUFF == "CAM1HIT7" && stairsactive == 1)
					{
						VARS.DESCRIPTION = "Climb the staircase.";
						VARS.itemMODE = 2;
					}
				}
			}
		}
		if (VARS.CAMPOSITION == 2)
		{
			if (overSTUFF == "CAM2HIT1")
			{
				VARS.DESCRIPTION = "Look over here.";
				VARS.itemMODE = 2;
			}
			else
			{
				if (overSTUFF == "CAM2HIT3")
				{
					VARS.DESCRIPTION = "Look over here.";
					VARS.itemMODE = 2;
				}
			}
		}
		if (VARS.CAMPOSITION == 3)
		{
			if (overSTUFF == "CAM3HIT2")
			{
				VARS.DESCRIPTION = "Look over here.";
				VARS.itemMODE = 2;
			}
			else
			{
				if (overSTUFF == "CAM3HIT4")
				{
					VARS.DESCRIPTION = "Look over here.";
					VARS.itemMODE = 2;
				}
			}
		}
		if (VARS.CAMPOSITION == 4)
		{
			if (overSTUFF == "CAM4HIT5")
			{
				VARS.DESCRIPTION = "Look over here.";
				VARS.itemMODE = 2;
			}
			else
			{
				if (overSTUFF == "CAM4HIT3")
				{
					VARS.DESCRIPTION = "Look over here.";
					VARS.itemMODE = 2;
				}
			}
		}
		if (VARS.CAMPOSITION == 5)
		{
			if (overSTUFF == "CAM5HIT1")
			{
				VARS.DESCRIPTION = "Look over here.";
				VARS.itemMODE = 2;
			}
			else
			{
				if (overSTUFF == "CAM5HIT4")
				{
					VARS.DESCRIPTION = "Look over here.";
					VARS.itemMODE = 2;
				}
			}
		}
		if (VARS.CAMPOSITION == 7)
		{
			// The pit has two texts, one before OPENDOORS runs and one after.
			if (overSTUFF == "CAM7PIT" && quadrantsopened == 0)
			{
				VARS.DESCRIPTION = "This looks like it opens mechanically.";
				VARS.itemMODE = 2;
			}
			else
			{
				if (overSTUFF == "CAM7PIT" && quadrantsopened == 1)
				{
					VARS.DESCRIPTION = "JUMP TO YOUR DOOM!";
					VARS.itemMODE = 2;
				}
			}
		}
	}

	/// <summary>
	/// Example: holding RIGHT rotates at 80 per second. After release TDIRECTION becomes 0 while
	/// TURNING stays "RIGHT", so TURNSPEED drops by 5 each frame (75, 70, …, 0) over 16 frames
	/// before it is pinned at 0. The coast is counted in frames, so its length in seconds depends
	/// on frame rate.
	/// </summary>
	public virtual void TURNCAMERA()
	{
		if (clicked == "LEFT" && buttondown == 1)
		{
			TDIRECTION = 1;
			TURNING = "LEFT";
			cameratools.cameramoving = true;
		}
		else
		{
			if (clicked == "RIGHT" && buttondown == 1)
			{
				TDIRECTION = 2;
				TURNING = "RIGHT";
				cameratools.cameramoving = true;
			}
			else
			{
				// Release ends the turn and clears cameramoving, which re-enables hover and click
				// handling in Update.
				if ((clicked == "LEFT" && buttondown == 0) || (clicked == "RIGHT" && buttondown == 0))
				{
					direction = 0;
					clicked = string.Empty;
					TDIRECTION = 0;
					cameratools.cameramoving = false;
				}
			}
		}
		if (TDIRECTION == 1)
		{
			TURNSPEED = -80f;
			MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
		}
		else
		{
			if (TDIRECTION == 2)
			{
				TURNSPEED = 80f;
				MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
			}
			else
			{
				if (TDIRECTION == 0)
				{
					if (TURNING == "RIGHT" && !(TURNSPEED <= 0))
					{
						TURNSPEED -= 5;
						MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
					}
					else
					{
						if (TURNING == "LEFT" && !(TURNSPEED >= 0))
						{
							TURNSPEED += 5;
							MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
						}
						else
						{
							TURNSPEED = 0;
						}
					}
				}
			}
		}
	}

	/// <summary>
	/// Differs from BACKTOCAM only in which cameratools move call it uses; both update CAMPOSITION
	/// and play reversed footsteps.
	/// </summary>
	public virtual void BACKTOCAMPOS(string camname, int camnum)
	{
		cameratools.Movetotargetonly(camname, VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}

	public virtual void BACKTOCAM(string camname, int camnum)
	{
		cameratools.Movetotarget(camname, VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}

	/// <summary>
	/// Takes a three-character mask for left, back and right: "0" hides a button and any other
	/// character shows it. For example, "010" shows only back. A string shorter than three
	/// characters makes Substring throw ArgumentOutOfRangeException.
	/// </summary>
	public virtual void SHOWBUTTONS(string stuff)
	{
		string left = stuff.Substring(0, 1);
		string middle = stuff.Substring(1, 1);
		string right = stuff.Substring(2, 1);
		if (left == "0")
		{
			BUTTONLEFT.SetActive(false);
		}
		else
		{
			BUTTONLEFT.SetActive(true);
		}
		if (middle == "0")
		{
			BUTTONBACK.SetActive(false);
		}
		else
		{
			BUTTONBACK.SetActive(true);
		}
		if (right == "0")
		{
			BUTTONRIGHT.SetActive(false);
		}
		else
		{
			BUTTONRIGHT.SetActive(true);
		}
	}

	/// <summary>
	/// Sets itemMODE 4 for left, 5 for right and 3 for back, and leaves state unchanged for any
	/// other name.
	/// </summary>
	public virtual void checkNAVOVERS()
	{
		if (overSTUFF == "LEFT")
		{
			VARS.DESCRIPTION = "Look left.";
			VARS.itemMODE = 4;
		}
		else
		{
			if (overSTUFF == "RIGHT")
			{
				VARS.DESCRIPTION = "Look right.";
				VARS.itemMODE = 5;
			}
			else
			{
				if (overSTUFF == "BACK")
				{
					VARS.DESCRIPTION = "Go back.";
					VARS.itemMODE = 3;
				}
			}
		}
	}

	public virtual void CLEARTEXT()
	{
		VARS.itemMODE = 1;
		VARS.DESCRIPTION = string.Empty;
	}

	/// <summary>
	/// Unlike CLEARTEXT, this also resets itemACTIVE to 1, and the lockbox clicks need itemACTIVE
	/// 4.
	/// </summary>
	public virtual void CLEARITEM()
	{
		VARS.itemACTIVE = 1;
		VARS.itemMODE = 1;
		VARS.DESCRIPTION = string.Empty;
	}

	public virtual void DESTROYTEMPVARS()
	{
		TEMPvars.DESTROYVARS();
	}

	/// <summary>
	/// Only num 1 scores: 50 points are added once, and TEMPvars.reward1 then blocks repeats for as
	/// long as TEMPvars lives.
	/// </summary>
	public virtual void ADDREWARD(int num)
	{
		if (TEMPvars.reward1 == 0 && num == 1)
		{
			VARS.ADDSCORE(50);
			TEMPvars.reward1 = 1;
			MonoBehaviour.print("SCORE ADDED = " + num);
		}
	}

	/// <summary>
	/// Reloading the current scene reruns its setup from scratch.
	/// </summary>
	public virtual void RETRYLEVEL()
	{
		Application.LoadLevel(Application.loadedLevel);
	}

	public virtual new void Main()
	{
		@global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		PICK = (lockpickstuff)GameObject.Find("ROOT").GetComponent(typeof(lockpickstuff));
		Q1 = GameObject.Find("quadrant1");
		Q2 = GameObject.Find("quadrant2");
		Q3 = GameObject.Find("quadrant3");
		Q4 = GameObject.Find("quadrant4");
		Q5 = GameObject.Find("quadrant5");
		BLOCK1 = GameObject.Find("block1");
		BLOCK2 = GameObject.Find("block2");
		BLOCK3 = GameObject.Find("block3");
		BLOCK4 = GameObject.Find("block4");
		BLOCK5 = GameObject.Find("block5");
		// Time 0 snaps each block to local y 50 right away; RAISESTAIRS later moves them from
		// there to their step heights.
		iTween.MoveTo(BLOCK1, iTween.Hash(new object[] { "y", 50, "time", 0, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK2, iTween.Hash(new object[] { "y", 50, "time", 0, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK3, iTween.Hash(new object[] { "y", 50, "time", 0, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK4, iTween.Hash(new object[] { "y", 50, "time", 0, "easetype", "linear", "isLocal", true }));
		iTween.MoveTo(BLOCK5, iTween.Hash(new object[] { "y", 50, "time", 0, "easetype", "linear", "isLocal", true }));
		stairsactive = 0;
		quadrantsopened = 0;
		pitSMOKE = GameObject.Find("SMOKE").GetComponent<ParticleSystem>();
		SHOWTEXTOBJECT = (SHOWSOMETEXT)GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));
		backcode = 1;
		buttondown = 0;
		VARS.CAMNAME = "CAM1";
		VARS.CAMPOSITION = 1;
		VARS.ROOM = 1;
		VARS.LEVELNUM = 6;
		PlayerPrefs.SetInt("LEVELNUM", 6);
		PlayerPrefs.Save();
		SFX.playMUSIC1();
		escaped = false;
		attacking = false;
		// Runs 0.1 s later, after the SHOWBUTTONS("000") below, so every button stays hidden until
		// STARTLEVEL6 shows left and right.
		Invoke("STARTLEVEL6", 0.1f);
		MAINCAMERA = GameObject.Find("Main Camera");
		TURNSPEED = 0;
		// GameObject.Find returns only active objects, so the buttons are found here before
		// SHOWBUTTONS deactivates them.
		BUTTONBACK = GameObject.Find("BACK");
		BUTTONLEFT = GameObject.Find("LEFT");
		BUTTONRIGHT = GameObject.Find("RIGHT");
		SHOWBUTTONS("000");
		// TEMPvars is used later by ADDREWARD and DESTROYTEMPVARS.
		TEMPvars = (tempvars)GameObject.Find("TEMPvars").GetComponent(typeof(tempvars));
	}
}
