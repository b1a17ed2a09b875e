/*
 * Runs one level's point-and-click play. Each frame Update first turns the camera, then raycasts
 * from the mouse to set hover text through checkOVERS. On a left click that is not over UI, it
 * stores the hit collider's name in clicked and routes it through CHECKCLICKS by the current
 * VARS.CAMPOSITION. Clicks move the camera between named targets, collect heads and set them on
 * spears, place key disks, press cubes, turn dials, start lockpicks and begin the closing demon
 * sequence. Progress is kept in the shared globalvars object VARS and written to PlayerPrefs as
 * each step completes. Main wires references by name and uses Invoke to run STARTLEVEL5, INITDISKS
 * and checkDISKSINPLACE after setup; the ending chains CAM12HIT, ENDFIGHT, BLACKOUTNOW and
 * ENDLEVEL5 through iTween and Invoke callbacks.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.EventSystems;

[System.Serializable]
public class controlLEVEL5 : MonoBehaviour {

	private globalvars global;
	/// <summary>
	/// Shared game state on the ROOT object: camera position, held item (itemACTIVE), hover text
	/// and mode, and the saved puzzle flags this class reads and writes.
	/// </summary>
	private globalvars VARS;
	/// <summary>
	/// Moves the camera to named targets. Its cameramoving flag gates hover and click handling in
	/// Update, and TURNCAMERA sets that flag while a turn button is held.
	/// </summary>
	private cameramovetools cameratools;
	private audiomanager SFX;
	/// <summary>
	/// Starts the lockpick minigame; this class passes ids 5, 6, 51 and 52.
	/// </summary>
	private lockpickstuff PICK;
		
	/// <summary>
	/// Counts cube clicks at camera 7. Main resets it to 0 and it is never saved, so a reload
	/// restarts the count.
	/// </summary>
	public int cubespressed;

	/// <summary>
	/// Head pickups; each is deactivated once its VARS.headNgot flag is 1.
	/// </summary>
	public GameObject head1collect;
	public GameObject head2collect;
	public GameObject head3collect;
	public GameObject head4collect;

	/// <summary>
	/// Renderers of the heads on spears 1 to 4. Main disables them, and each is enabled when its
	/// spear is done.
	/// </summary>
	public Renderer head1r;
	public Renderer head2r;
	public Renderer head3r;
	public Renderer head4r;

	/// <summary>
	/// Kept as references because Main deactivates these objects and later code reactivates them,
	/// which GameObject.Find could not do once they are inactive.
	/// </summary>
	public GameObject BLACKOUT;
	public GameObject bloodstain1;
	public GameObject bloodstain2;

	public SHOWSOMETEXT SHOWTEXTOBJECT;

	private int backcode;
	/// <summary>
	/// Is 1 while the left mouse button is held. Update sets it after TURNCAMERA has run, so
	/// TURNCAMERA sees the previous frame's value and reacts to a press or release one frame late.
	/// </summary>
	private int buttondown;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// Name of the last clicked collider. It stays set until the next click; TURNCAMERA reads it
	/// every frame for LEFT and RIGHT and empties it on release.
	/// </summary>
	public string clicked;
	/// <summary>
	/// Name of the collider under the mouse. Update refreshes it only on frames that pass the hover
	/// gates, so it otherwise keeps its last value.
	/// </summary>
	private string overSTUFF;
	/// <summary>
	/// True when the hovered collider is tagged SPIKES; checkOVERS then clears the hover text.
	/// </summary>
	private bool overSPIKES;
	/// <summary>
	/// Each dial value stays in 0..7, one step per 45-degree turn. The *outer fields are stepped up
	/// by clicks on the xINNER1 objects, wrapping 7 to 0; the *inner fields are stepped down by the
	/// xINNER2 objects, wrapping 0 to 7.
	/// </summary>
	public int dial1outer;
	public int dial1inner; 
	public int dial2outer;
	public int dial2inner; 
	public int dial3outer;
	public int dial3inner; 
	/// <summary>
	/// Blocks further dial clicks until the 0.1-second rotation tween calls SETTURNINGFALSE.
	/// </summary>
	public bool turning;

	/// <summary>
	/// talldoor1unlocked is set by CHECKCUBES and talldoor2unlocked by checkDISKSINPLACE. Neither
	/// is saved; only the VARS.TALLDOORnOPEN flags persist.
	/// </summary>
	public bool talldoor1unlocked;	
	public bool talldoor2unlocked;
	public bool talldoor1open;	
	public bool talldoor2open;
	public bool demondoor1unlocked;	
	public bool demondoor2unlocked;
	public bool demondoor1open;	
	public bool demondoor2open;

	/// <summary>
	/// Session-only flags that stop each man from being killed twice.
	/// </summary>
	public bool dude1dead;	
	public bool dude2dead;

	/// <summary>
	/// Hidden when the matching man is killed.
	/// </summary>
	private GameObject talkbutton1;	
	private GameObject talkbutton2;

	/// <summary>
	/// Placed-disk models. INITDISKS hides those whose VARS.disk6used..disk9used flag is 0, and
	/// CHECKDISKSTUFF shows each one as its disk is placed.
	/// </summary>
	private GameObject disk1placed;
	private GameObject disk2placed;
	private GameObject disk3placed;
	private GameObject disk4placed;

	/// <summary>
	/// Result of the last checkDISKSINPLACE count, from 0 to 4, or 5 once all four disks were
	/// counted.
	/// </summary>
	public int disksinplace;
	public bool escaped;
	public bool attacking;

	/// <summary>
	/// Built in STARTLEVEL5 and passed to VARS.SHOWTEXTMESSAGE.
	/// </summary>
	public string TEXTSTRING;

	/// <summary>
	/// Lets the test key 9 call VARS.ENDLEVEL only once.
	/// </summary>
	private bool loadclicked;

	/// <summary>
	/// Records which spear (1 to 4) was clicked so WHICHSPIKE can mark it once CHECKHEADPLACEMENT
	/// accepts the held head.
	/// </summary>
	public int spikeclicked;

	//camera navigation stuff

	public GameObject MAINCAMERA;
	/// <summary>
	/// Turn rate in degrees per second: -80 or 80 while a turn button is held, then stepped toward
	/// 0 by 5 each frame after release.
	/// </summary>
	public float TURNSPEED;
	/// <summary>
	/// 0 means not held, 1 means turning left, 2 means turning right.
	/// </summary>
	public int TDIRECTION;
	/// <summary>
	/// Last turn direction; after release it picks the sign of the slowdown.
	/// </summary>
	public string TURNING = "NONE";
	public int direction;
	/// <summary>
	/// Shown and hidden as a three-character mask by SHOWBUTTONS.
	/// </summary>
	public GameObject BUTTONBACK; 
	public GameObject BUTTONLEFT; 
	public GameObject BUTTONRIGHT;

	/// <summary>
	/// Holds per-attempt values such as reward1. ENDLEVEL5 destroys it through DESTROYTEMPVARS.
	/// </summary>
	public tempvars TEMPvars;

	/// <summary>
	/// Unlocks tall door 1 on exactly the third cube press. Setting cubespressed to 4 keeps this from
	/// firing again, and a fourth or later press only raises the count past 3, so the block never
	/// reruns. Neither is saved; the door flag is saved when the door is opened.
	/// </summary>
	public virtual void CHECKCUBES()
	{

		// The talldoor1unlocked check matters because cubespressed is not persisted; once the
		// door is open, the cube clicks are blocked by TALLDOOR1OPEN in CHECKCLICKS.
		if(cubespressed == 3 && talldoor1unlocked == false)

		{
			cubespressed =4;
			talldoor1unlocked=true;
			VARS.SHOWTEXTBAR(3, "SOMETHING UNLOCKED SOMEWHERE.");
		}

	}

	/// <summary>
	/// Used as the iTween oncomplete target for every dial tween. iTween calls it by the string
	/// name in the Hash, so renaming this method would stop dials from unlocking without any
	/// compile error.
	/// </summary>
	public virtual void SETTURNINGFALSE()
	{
		turning= false;
	}

	/// <summary>
	/// Rebuilds the scene from saved VARS flags: hides heads already picked up, hides disks not yet
	/// placed, snaps open doors with zero-time tweens, shows heads already on spears and reopens
	/// the secret walls.
	/// </summary>
	public virtual void INITDISKS()
	{

		if(VARS.head1got== 1)
		{
			head1collect.SetActive(false);
		}

		if(VARS.head2got== 1)
		{
			head2collect.SetActive(false);
		}

		if(VARS.head3got== 1)
		{
			head3collect.SetActive(false);
		}

		if(VARS.head4got== 1)
		{
			head4collect.SetActive(false);
		}

		// A disk model stays visible only if its disk was placed in an earlier session.
		if(VARS.disk6used==0)
		{
			disk1placed.SetActive(false);
		}

		if(VARS.disk7used==0)
		{
			disk2placed.SetActive(false);
		}

		if(VARS.disk8used==0)
		{
			disk3placed.SetActive(false);
		}

		if(VARS.disk9used==0)
		{
			disk4placed.SetActive(false);
		}

		if(VARS.door1status == 1)
		{
			// RotateBy takes fractions of a full turn, so -0.23 is about -83 degrees; each door turns
			// here by the same amount as when lockpickstuff opens it (id 51 by -0.23, id 52 by
			// +0.23), so a reopened door stands at the same angle.
			iTween.RotateBy(GameObject.Find("DOORROTATE2"), iTween.Hash("y", -0.23f, "time", 1, "islocal", true));
		}

		if(VARS.door2status == 1)
		{
			iTween.RotateBy(GameObject.Find("DOORROTATE1"), iTween.Hash("y", 0.23f, "time", 1, "islocal", true));
		}

		if(VARS.TALLDOOR1OPEN == 1)
		{
			// Time 0 moves the door instantly by the same 7.2 drop the click uses over 1 second,
			// so a saved-open door appears already lowered.
			iTween.MoveBy(GameObject.Find("doortall1"), iTween.Hash("y", -7.2f, "time", 0, "easetype", "linear"));
		}

		if(VARS.TALLDOOR2OPEN == 1)
		{
			iTween.MoveBy(GameObject.Find("doortall2"), iTween.Hash("y", -7.2f, "time", 0, "easetype", "linear"));
			// Matches the -30 x move made over 5 seconds when the door is opened by click.
			iTween.MoveBy(GameObject.Find("SHADOWNULL"), iTween.Hash("x", -30, "time", 0, "easetype", "linear"));
		}

		if(VARS.TALLDOOR3OPEN == 1)
		{
			iTween.MoveBy(GameObject.Find("doortall3"), iTween.Hash("y", -7.2f, "time", 0, "easetype", "linear"));
		}

		if(VARS.spike1done == 1)
		{
			head1r.enabled = true;
		}

		if(VARS.spike2done == 1)
		{
			head2r.enabled = true;
		}

		if(VARS.spike3done == 1)
		{
			head3r.enabled = true;
		}

		if(VARS.spike4done == 1)
		{
			head4r.enabled = true;
		}

		// Once level5open is saved, all four heads are shown and all pickups hidden. doortall3 is
		// lowered by the TALLDOOR3OPEN block above only, since CHECKLEVEL5OPEN sets both flags
		// together.
		if(VARS.level5open ==1)
		{
			head1r.enabled = true;
			head2r.enabled = true;
			head3r.enabled = true;
			head4r.enabled = true;
			head1collect.SetActive(false);
			head2collect.SetActive(false);
			head3collect.SetActive(false);
			head4collect.SetActive(false);
		}

		// Replays the secret area opening on load when the dial puzzle was solved in an earlier
		// session. UNLOCKSECRETS uses relative MoveBy, so it runs once per load, here.
		if(VARS.secret5done == 1)
		{
			UNLOCKSECRETS();
		}

	}

	/// <summary>
	/// Runs after every click at camera 10. The level5open == 0 test makes the opening happen once;
	/// later calls only print.
	/// </summary>
	public virtual void CHECKLEVEL5OPEN()
	{
		print("CHECKING IF LEVEL 5 OPEN");
		if(VARS.head1used == 1 && VARS.head2used ==1 && VARS.head3used == 1 && VARS.head4used == 1 && VARS.level5open == 0)
		{
			VARS.level5open=1;
			PlayerPrefs.SetInt("level5open", 1);
			VARS.TALLDOOR3OPEN=1;
			PlayerPrefs.SetInt("TALLDOOR3OPEN", 1);
			// Saves both keys together, so INITDISKS on a later load sees level5open and
			// TALLDOOR3OPEN in agreement.
			PlayerPrefs.Save();
			print("LEVEL 5 OPENED!!!!!");
			SFX.playUNLOCK1();
			// Lowers the door over 1 second here; INITDISKS applies the same 7.2 drop at time 0.
			iTween.MoveBy(GameObject.Find("doortall3"), iTween.Hash("y", -7.2f, "time", 1, "easetype", "linear"));
			SFX.playQUICKDRAG();
			VARS.SHOWTEXTBAR(3, "SOMETHING OPENED JUST OUTSIDE THE CELL.");
		}
	}

	/// <summary>
	/// Recounts from the saved VARS flags instead of adding to the previous total. The load-time
	/// call 0.5 s after Main therefore restores talldoor2unlocked, which is not saved. Example:
	/// disks 6, 7 and 9 placed gives 3 and the door stays locked; placing disk 8 gives 4, which
	/// becomes 5 and unlocks door 2.
	/// </summary>
	public virtual void checkDISKSINPLACE()
	{

		disksinplace = 0;

		if(VARS.disk6used == 1)
		{
			disksinplace ++;
		}

		if(VARS.disk7used == 1)
		{
			disksinplace ++;
		}

		if(VARS.disk8used == 1)
		{
			disksinplace ++;
		}

		if(VARS.disk9used == 1)
		{
			disksinplace ++;
		}

		print("DISKS IN PLACE = " + disksinplace);

		if(disksinplace == 4)
		{
			disksinplace = 5;
			talldoor2unlocked = true;
			print("TALL DOOR 2 UNLOCKED!!");
		}
	}

	public virtual void CHECKDISKSTUFF()
	{

		// A disk goes in only when item 6 is held, at least one disk is carried, this slot is
		// empty and door 2 is still locked and shut. setDISK drops the held item to 1, so the
		// later blocks fail their itemACTIVE == 6 test and at most one disk is placed per click.
		if(VARS.disk6used == 0 && clicked == "DISKLOCK1" && talldoor2unlocked == false && VARS.TALLDOOR2OPEN == 0 && VARS.itemACTIVE == 6 && VARS.disksgot > 0)
		{
			setDISK();
			disk1placed.SetActive(true);
			VARS.disk6used = 1;
			PlayerPrefs.SetInt("disk6used", 1);
			PlayerPrefs.Save();
			checkDISKSINPLACE();
		}

		if(VARS.disk7used == 0 && clicked == "DISKLOCK2" && talldoor2unlocked == false && VARS.TALLDOOR2OPEN == 0 && VARS.itemACTIVE == 6 && VARS.disksgot > 0)
		{
			setDISK();

		disk2placed.SetActive(true);
		VARS.disk7used = 1;
		PlayerPrefs.SetInt("disk7used", 1);
		PlayerPrefs.Save();
		checkDISKSINPLACE();
		}

		if(VARS.disk8used == 0 && clicked == "DISKLOCK3" && talldoor2unlocked == false && VARS.TALLDOOR2OPEN == 0 && VARS.itemACTIVE == 6 && VARS.disksgot > 0)
		{
			setDISK();

		disk3placed.SetActive(true);
		VARS.disk8used = 1;
		PlayerPrefs.SetInt("disk8used", 1);
		PlayerPrefs.Save();
		checkDISKSINPLACE();
		}

		if(VARS.disk9used == 0 && clicked == "DISKLOCK4" && talldoor2unlocked == false && VARS.TALLDOOR2OPEN == 0 && VARS.itemACTIVE == 6 && VARS.disksgot > 0)
		{
			setDISK();

			disk4placed.SetActive(true);
			VARS.disk9used = 1;
			PlayerPrefs.SetInt("disk9used", 1);
			PlayerPrefs.Save();
			checkDISKSINPLACE();
		}
	}

	/// <summary>
	/// Spends one carried disk and saves the new count. It also drops the held item to 1 and sets
	/// the hover text.
	/// </summary>
	public virtual void setDISK()
	{
		SFX.playUNLOCK1();
		VARS.itemACTIVE =1;
		VARS.itemMODE = 1;
		VARS.DESCRIPTION = "KEY DISK PLACED IN POSITION.";
		VARS.disksgot--; 
		PlayerPrefs.SetInt("disksgot", VARS.disksgot);
		PlayerPrefs.Save();

	}

	/// <summary>
	/// Invoked 0.1 s after Main. It shows the intro message, saves level 5 and room 1, and enables
	/// clicks. SHOWBUTTONS("101") shows left and right and hides back.
	/// </summary>
	public virtual void STARTLEVEL5()
	{

		TEXTSTRING = "That wretch attacked me! Why did he attack? I would have tried to help him if I could. Instead I killed him. I killed a man...\n\n";
		TEXTSTRING = TEXTSTRING + "What is this place doing to me? It's almost like something inside me has awoken. I feel a primal urge to kill, to slaughter and to revel in it!\n\n";
		TEXTSTRING = TEXTSTRING + "I’m starting to lose myself. I need to find a way out of this twisted place and warn the world.  This place needs to be obliterated by whatever means necessary; target it with nukes and destroy every single molecule of evil in here.\n\n";
		TEXTSTRING = TEXTSTRING + "Yet how can I tell anyone?  I still have no idea where I am, how long I have been here or if anyone will ever come looking for me. I need to stay positive though and escape from this vile place."; 

		VARS.SHOWTEXTMESSAGE(TEXTSTRING);
		VARS.LEVELNUM = 5;
		PlayerPrefs.SetInt("LEVELNUM", 5);
		VARS.ROOM=1;
		PlayerPrefs.SetInt("ROOM", 1);
		VARS.CLICKSACTIVE=1;
		PlayerPrefs.Save();
		SHOWBUTTONS("101");

	}

	public virtual void Update()
	{

		// Runs before the mouse-button state below is updated; see buttondown.
		TURNCAMERA();
		
		//test the scene
		if (VARS.TESTING == 1)
		{	// test cam 6
			if (Input.GetKeyDown("1"))
			{ 
				VARS.CLICKSACTIVE=1;
				VARS.CAMPOSITION = 6;
				cameratools.Movetotarget("CAM6", VARS.camspeed);
				CLEARTEXT();
			}
			// test cam 9
			else if (Input.GetKeyDown("2"))
			{ 
				VARS.CLICKSACTIVE=1;
				VARS.CAMPOSITION = 9;
				cameratools.Movetotarget("CAM9", VARS.camspeed);
				CLEARTEXT();
			}
			// test cam 10
			else if (Input.GetKeyDown("3"))
			{ 
				VARS.CLICKSACTIVE=1;
				VARS.CAMPOSITION = 10;
				cameratools.Movetotarget("CAM10", VARS.camspeed);
				CLEARTEXT();
			}
			// test cam 11
			else if (Input.GetKeyDown("4"))
			{ 
				VARS.CLICKSACTIVE=1;
				VARS.CAMPOSITION = 11;
				cameratools.Movetotarget("CAM11", VARS.camspeed);
				CLEARTEXT();
			}
			// reset all vars
			else if (Input.GetKeyDown("space"))
			{ 
				VARS.resetALLVARS();
				print("ALL VARS RESET!!!!!!!!!!!!!");
			}

			
			// load next level level
			else if (Input.GetKeyDown("9") && loadclicked == false)
			{ 
				loadclicked= true;
				// Ends the level immediately; loadclicked stops repeated presses from calling it
				// again.
				VARS.ENDLEVEL();
				print("LOAD NEXT LEVEL!!!!!!!!!!!!!");
			}
		}

		//check for overs
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		// Hover text updates only while the camera is still, the inventory is closed, BGOPEN is 0
		// and clicks are enabled.
		if (Physics.Raycast(ray, out hit)   && cameratools.cameramoving == false && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1)
		{
			
			overSTUFF = hit.collider.name;

			if (hit.collider.tag == "SPIKES")
			{
				overSPIKES = true;	
			}
			else
			{
				overSPIKES = false;	
			}


		checkOVERS();
		}

		if (Input.GetMouseButtonDown(0))
		{
			buttondown = 1;
		}

		if (Input.GetMouseButtonUp(0))
		{
			buttondown = 0;
		}

		//check for clicks
		if (Input.GetMouseButtonDown(0) && cameratools.cameramoving == false  && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1 && Physics.Raycast(ray, out hit) && !EventSystem.current.IsPointerOverGameObject())
		{
			print("OBJECT CLICKED = " + hit.collider.name);

			clicked = hit.collider.name;
			// Clears the hover text first, so a click handler's SHOWTEXTBAR or DESCRIPTION is not
			// overwritten by stale hover text.
			CLEARTEXT();
			CHECKCLICKS();

		}
	}

	public virtual void CHECKCLICKS()
	{

		// Each camera position has its own click table. Clicking the collider that led to a
		// position usually returns from it, for example CAM2HIT at 1 goes to 2 and CAM2HIT at 2
		// goes back to 1.
		if(VARS.CAMPOSITION == 1)
		{

			if(clicked == "CAM2HIT")
			{
				print("CAM 2 CLICKED");
				cameratools.Movetotarget("CAM2", VARS.camspeed);
				VARS.CAMPOSITION = 2;
			}

			else if(clicked == "headcollect4")
			{
				print("HEAD 4 CLICKED");

				SFX.playTAKE();
				head4collect.SetActive(false);
				VARS.head4got = 1;
				PlayerPrefs.SetInt("head4got", 1);
				PlayerPrefs.Save();
				VARS.SHOWTEXTBAR(3, "YOU FOUND A SEVERED HEAD LYING ON THE GROUND.");
			}

			else if(clicked == "CAM4HIT")
			{
				print("CAM 4 CLICKED");
				cameratools.Movetotarget("CAM4", VARS.camspeed);
				VARS.CAMPOSITION = 4;
			}

			else if(clicked == "CAM7HIT" && VARS.itemACTIVE == 4 && VARS.door1status == 0)
			{
				print("DEMON DOOR 1 (2) CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(51,.04f,4);

			}

			else if(clicked == "CAM7HIT" && VARS.door1status == 1)

			{
				print("CAM 7 CLICKED");
				cameratools.Movetotarget("CAM7", VARS.camspeed);
				VARS.CAMPOSITION = 7;
			}
		}

		else if(VARS.CAMPOSITION == 2)
		{
			if(clicked == "CAM2HIT")
			{
				print("BACK TO CAM 1");
				cameratools.Movetotargetonly("CAM1", VARS.camspeed);
				VARS.CAMPOSITION = 1;
			}

			// These are separate ifs, not else-ifs, so later tests still run after CAM2HIT changes
			// CAMPOSITION; they compare clicked, which is unchanged.
			if(clicked == "CAM3HIT")
			{
				print("MOVE TO CAM 3");
				cameratools.Movetotarget("CAM3", VARS.camspeed);
				VARS.CAMPOSITION = 3;
			}

			// VARS.TALLDOOR2OPEN guards this, so the door drops only once across sessions.
			if(clicked == "doortall2" && talldoor2unlocked == true && VARS.TALLDOOR2OPEN == 0)
			{
				talldoor2open = true;
				VARS.TALLDOOR2OPEN=1;
				PlayerPrefs.SetInt("TALLDOOR2OPEN", 1);
				PlayerPrefs.Save();
				iTween.MoveBy(GameObject.Find("doortall2"), iTween.Hash("y", -7.2f, "time", 1, "easetype", "linear"));
				SFX.playQUICKDRAG();
				iTween.MoveBy(GameObject.Find("SHADOWNULL"), iTween.Hash("x", -30, "time", 5, "easetype", "linear"));
				SFX.playTENTACLE1();

			}

			// Runs on every click at camera 2; CHECKDISKSTUFF tests clicked itself.
			CHECKDISKSTUFF();

		}

		else if(VARS.CAMPOSITION == 3)
		{

			if(clicked == "CAM3HIT")
			{
				print("MOVE TO CAM 2");
				cameratools.Movetotargetonly("CAM2", VARS.camspeed);
				VARS.CAMPOSITION = 2;
			}

			if(clicked == "CAM10HIT")
			{
				print("MOVE TO CAM 10");
				cameratools.Movetotarget("CAM10", VARS.camspeed);
				VARS.CAMPOSITION = 10;
			}

			if(clicked == "CAM11HIT")
			{
				print("MOVE TO CAM 11");
				cameratools.Movetotarget("CAM11", VARS.camspeed);
				VARS.CAMPOSITION = 11;
			}

		}

		else if(VARS.CAMPOSITION == 4)
		{
			if(clicked == "CAM4HIT")
			{
				print("BACK TO CAM 1");
				cameratools.Movetotargetonly("CAM1", VARS.camspeed);
				VARS.CAMPOSITION = 1;
			}

			else if(clicked == "CAM5HIT")
			{
				print("MOVE TO CAM 5");
				cameratools.Movetotarget("CAM5", VARS.camspeed);
				VARS.CAMPOSITION = 5;
			}

			else if(clicked == "doortall1" && talldoor1unlocked == true && talldoor1open == false)
			{
				talldoor1open = true;
				VARS.TALLDOOR1OPEN=1;
				PlayerPrefs.SetInt("TALLDOOR1OPEN", 1);
				PlayerPrefs.Save();
				iTween.MoveBy(GameObject.Find("doortall1"), iTween.Hash("y", -7.2f, "time", 1, "easetype", "linear"));
				SFX.playQUICKDRAG();
			}

		}

		else if(VARS.CAMPOSITION == 5)
		{
			if(clicked == "CAM4HIT")
			{
				print("BACK TO CAM 4");
				cameratools.Movetotargetonly("CAM4", VARS.camspeed);
				VARS.CAMPOSITION = 4;
			}

			// Mirrors door 1: item 4 on a shut door starts lock id 52, and once door2status is 1
			// the click enters the cell.
			if(clicked == "CAM6HIT" && VARS.itemACTIVE == 4 && VARS.door2status == 0)
			{
				print("DEMON DOOR 2 (1) CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(52,.04f,4);

			}

			else if(clicked == "CAM6HIT" && VARS.door2status == 1)

			{
				print("CAM 6 CLICKED");
				cameratools.Movetotarget("CAM6", VARS.camspeed);
				VARS.CAMPOSITION = 6;
			}


		}


		else if(VARS.CAMPOSITION == 6)
		{
			if(clicked == "CAM6HIT")
			{
				print("MOVE TO CAM 5");
				// Returns to the CAM5b target rather than CAM5, while still setting position 5.
				cameratools.Movetotarget("CAM5b", VARS.camspeed);
				VARS.CAMPOSITION = 5;
			}

			else if(clicked == "headcollect2" && VARS.zoomedin == 1)
			{
				print("HEAD 2 CLICKED");

				SFX.playTAKE();
				head2collect.SetActive(false);
				VARS.head2got = 1;
				PlayerPrefs.SetInt("head2got", 1);
				PlayerPrefs.Save();
				VARS.SHOWTEXTBAR(3, "YOU FOUND A SEVERED HEAD IN THE EYE OF THE GIANT SKULL.");
			}

			else if(clicked == "CAM6BHIT")
			{
				VARS.zoomedin = 1;
				cameratools.Movetotarget("CAM6b", VARS.camspeed);
				VARS.CAMPOSITION = 6;
				// Mask "010" shows only the back button while zoomed in.
				SHOWBUTTONS("010");
				SFX.playFOOTSTEPS();
			}

			else if(clicked == "BACK")
			{
				print("BACK FROM 6B");
				// Restores left and right, hides back, then steps back to CAM6 and clears the zoom
				// flag.
				SHOWBUTTONS("101");
				BACKTOCAM("CAM6",6);
				VARS.zoomedin = 0;
			}
			else if(clicked == "BOX5" && VARS.lock5done == 0  && VARS.itemACTIVE == 4||clicked == "LID5" && VARS.lock5done == 0  && VARS.itemACTIVE == 4)
			{
				print("LOCK BOX 5 CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(5,.03f,4f);
			}

			else if(clicked == "TALK2" && dude2dead == false)

				if(VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3)

				{
					dude2dead = true;
					// GameObject.Find returns only active objects, and TALK2 is deactivated here;
					// dude2dead keeps this Find from running again.
					GameObject.Find("TALK2").SetActive(false);
					talkbutton2.SetActive(false);
					print("KILL DUDE 2");
					VARS.ADDSCORE(100);
					SHOWTEXTOBJECT.SHOWTEXTBAR("You killed the poor suffering wretch!", 5);

					CLEARITEM();
					SFX.playDIE1();
					bloodstain1.SetActive(true);
					// ScaleFrom with x and y at 0 grows the stain from nothing to its set size
					// over 4 seconds, starting after 2 seconds.
					iTween.ScaleFrom(GameObject.Find("BLOODSTAIN1"), iTween.Hash("y", 0, "x", 0, "time", 4, "delay", 2, "easetype", "easeOutSine"));
					GameObject.Find("MAN2").GetComponent<Animation>().Play("Die");
				}



		}

		else if(VARS.CAMPOSITION == 7)
		{
			if(clicked == "CAM7HIT")
			{
				print("BACK TO CAM 1");
				cameratools.Movetotargetonly("CAM1", VARS.camspeed);
				VARS.CAMPOSITION = 1;
			}

			// Any cube counts toward the total. Three presses in any mix, such as CUBE1 three
			// times, reach 3 and unlock door 1. Each press moves the cube another 0.2 in z.
			if(clicked == "CUBE1" && VARS.TALLDOOR1OPEN == 0)
			{
				print("CUBE 1 pressed");
				cubespressed++;
				iTween.MoveBy(GameObject.Find("CUBE1"), iTween.Hash("z", 0.2f, "time", .1f, "easetype", "linear"));
				SFX.playUNLOCK1();
				CHECKCUBES();
			}

			else if(clicked == "CUBE2" && VARS.TALLDOOR1OPEN == 0)
			{
				print("CUBE 2 pressed");
				cubespressed++;
				iTween.MoveBy(GameObject.Find("CUBE2"), iTween.Hash("z", 0.2f, "time", .1f, "easetype", "linear"));
				SFX.playUNLOCK1();
				CHECKCUBES();
			}

			else if(clicked == "CUBE3" && VARS.TALLDOOR1OPEN == 0)
			{
				print("CUBE 3 pressed");
				cubespressed++;
				iTween.MoveBy(GameObject.Find("CUBE3"), iTween.Hash("z", 0.2f, "time", .1f, "easetype", "linear"));
				SFX.playUNLOCK1();
				CHECKCUBES();
			}

			// Starts a second if chain, so CAM8HIT and the lock box are tested even after a cube
			// branch ran.
			if(clicked == "CAM8HIT")
			{
				print("MOVE TO CAM 8");
				cameratools.Movetotarget("CAM8", VARS.camspeed);
				VARS.CAMPOSITION = 8;
			}

			else if(clicked == "BOX6" && VARS.lock6done == 0  && VARS.itemACTIVE == 4 ||clicked == "LID6" && VARS.lock6done == 0  && VARS.itemACTIVE == 4)
			{
				print("LOCK BOX 6 CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(6,.03f,5f);
			}

		}

		else if(VARS.CAMPOSITION == 8)
		{

			if(clicked == "CAM8HIT")
			{
				print("MOVE TO CAM 7");
				cameratools.Movetotarget("CAM7b", VARS.camspeed);
				VARS.CAMPOSITION = 7;
			}

			if(clicked == "CAM9HIT")
			{
				print("MOVE TO CAM 9");
				cameratools.Movetotarget("CAM9", VARS.camspeed);
				VARS.CAMPOSITION = 9;
			}
		}

		else if(VARS.CAMPOSITION == 9)
		{

			if(clicked == "CAM9HIT")
			{
				print("MOVE TO CAM 8b");
				cameratools.Movetotarget("CAM8b", VARS.camspeed);
				VARS.CAMPOSITION = 8;
			}

			// Each dial click advances the value by one step and calls CHECKDIALS. Example: an
			// inner value starting at 0 becomes 7, then 6, after two clicks on its xINNER2 object.
			if(clicked == "1INNER1" && turning == false && VARS.secret5done == 0)
			{
				turning=true;
				// 45 degrees per click, so eight clicks make a full turn, matching the 0..7 range
				// of the counter.
				iTween.RotateAdd(GameObject.Find("1INNER1"), iTween.Hash("y", 45, "time", .1f, "easetype", "linear", "oncomplete", "SETTURNINGFALSE", "oncompletetarget", this.gameObject));
				SFX.playLOCKTIC();
				if(dial1outer < 7)
				{
					dial1outer++;
				}
				else
				{
					dial1outer=0;
				}
				CHECKDIALS();
			}

			if(clicked == "1INNER2" && turning == false && VARS.secret5done == 0)
			{
				turning=true;
				print("INNER1 CLICKED = INNER");
				iTween.RotateAdd(GameObject.Find("1INNER2"), iTween.Hash("y", -45, "time", .1f, "easetype", "linear", "oncomplete", "SETTURNINGFALSE", "oncompletetarget", this.gameObject));
				SFX.playLOCKSHORT();
				if(dial1inner > 0)
				{
					dial1inner--;
				}
				else
				{
					dial1inner=7;
				}
				CHECKDIALS();
				print("DIAL 1 INNER = " + dial1inner);
			}

			if(clicked == "2INNER1" && turning == false && VARS.secret5done == 0)
			{
				turning=true;
				iTween.RotateAdd(GameObject.Find("2INNER1"), iTween.Hash("y", 45, "time", .1f, "easetype", "linear", "oncomplete", "SETTURNINGFALSE", "oncompletetarget", this.gameObject));
				SFX.playLOCKTIC();
				if(dial2outer < 7)
				{
					dial2outer++;
				}
				else
				{
					dial2outer=0;
				}
				CHECKDIALS();
			}

			if(clicked == "2INNER2" && turning == false && VARS.secret5done == 0)
			{
				turning=true;
				print("INNER2 CLICKED = INNER");
				iTween.RotateAdd(GameObject.Find("2INNER2"), iTween.Hash("y", -45, "time", .1f, "easetype", "linear", "oncomplete", "SETTURNINGFALSE", "oncompletetarget", this.gameObject));
				SFX.playLOCKSHORT();
				if(dial2inner > 0)
				{
					dial2inner--;
				}
				else
				{
					dial2inner=7;
				}
				CHECKDIALS();
				print("DIAL 2 INNER = " + dial2inner);
			}

			if(clicked == "3INNER1" && turning == false && VARS.secret5done == 0)
			{
				turning=true;
				iTween.RotateAdd(GameObject.Find("3INNER1"), iTween.Hash("y", 45, "time", .1f, "easetype", "linear", "oncomplete", "SETTURNINGFALSE", "oncompletetarget", this.gameObject));
				SFX.playLOCKTIC();
				if(dial3outer < 7)
				{
					dial3outer++;
				}
				else
				{
					dial3outer=0;
				}
				CHECKDIALS();
			}

			if(clicked == "3INNER2" && turning == false && VARS.secret5done == 0)
			{
				turning=true;
				print("INNER3 CLICKED = INNER");
				iTween.RotateAdd(GameObject.Find("3INNER2"), iTween.Hash("y", -45, "time", .1f, "easetype", "linear", "oncomplete", "SETTURNINGFALSE", "oncompletetarget", this.gameObject));
				SFX.playLOCKSHORT();
				if(dial3inner > 0)
				{
					dial3inner--;
				}
				else
				{
					dial3inner=7;
				}
				CHECKDIALS();
				print("DIAL 3 INNER = " + dial3inner);
			}

			// Killing man 1 works like man 2 at camera 6: item 2 or 3 must be held, and it happens
			// once per session.
			if(clicked == "TALK1" && dude1dead == false)
			{

				if(VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3)
				{

					dude1dead = true;
					talkbutton1.SetActive(false);
					GameObject.Find("TALK1").SetActive(false);
					print("KILL DUDE 1");
					VARS.ADDSCORE(100);

					SHOWTEXTOBJECT.SHOWTEXTBAR("You killed the poor suffering wretch!", 5);

					CLEARITEM();
					SFX.playDIE1();
					bloodstain2.SetActive(true);
					iTween.ScaleFrom(GameObject.Find("BLOODSTAIN2"), iTween.Hash("y", 0, "x", 0, "time", 4, "delay", 2, "easetype", "easeOutSine"));
					GameObject.Find("MAN1").GetComponent<Animation>().Play("Die");
				}
			}

			else if(clicked == "headcollect3")
			{
				print("HEAD 3 CLICKED");

				SFX.playTAKE();
				head3collect.SetActive(false);
				VARS.head3got = 1;
				PlayerPrefs.SetInt("head3got", 1);
				PlayerPrefs.Save();
				VARS.SHOWTEXTBAR(3, "YOU FOUND A SEVERED HEAD LYING ON THE GROUND.");
			}
		}

		else if(VARS.CAMPOSITION == 10)
		{
			if(clicked == "CAM10HIT")
			{
				print("MOVE TO CAM 3");
				cameratools.Movetotargetonly("CAM3", VARS.camspeed);
				VARS.CAMPOSITION = 3;
			}

			if(clicked == "headcollect1")
			{
				print("HEAD 1 CLICKED");

				SFX.playTAKE();
				head1collect.SetActive(false);
				VARS.head1got = 1;
				PlayerPrefs.SetInt("head1got", 1);
				PlayerPrefs.Save();
				VARS.SHOWTEXTBAR(3, "YOU FOUND A SEVERED HEAD LYING ON THE GROUND.");
			}

			// The head placed depends on the held item, not on the spear. Example: holding item 9
			// (head 3) and clicking headmesh1 saves head3used and spike1done.
			if(clicked == "headmesh1" && VARS.spike1done == 0){
				print("HEAD 1 PLACED");
				spikeclicked = 1;
				CHECKHEADPLACEMENT();

			}

			if(clicked == "headmesh2" && VARS.spike2done == 0){
				print("HEAD 2 PLACED");
				spikeclicked = 2;
				CHECKHEADPLACEMENT();

			}

			if(clicked == "headmesh3" && VARS.spike3done == 0){
				print("HEAD 3 PLACED");
				spikeclicked = 3;
				CHECKHEADPLACEMENT();

			}

			if(clicked == "headmesh4" && VARS.spike4done == 0){
				print("HEAD 4 PLACED");
				spikeclicked = 4;
				CHECKHEADPLACEMENT();

			}

			// Checked after every click here, so the level opens on the click that places the
			// fourth head.
			CHECKLEVEL5OPEN();
		}

		else if(VARS.CAMPOSITION == 11)
		{
			if(clicked == "CAM11HIT")
			{
				print("MOVE TO CAM 3");
				cameratools.Movetotargetonly("CAM3", VARS.camspeed);
				VARS.CAMPOSITION = 3;
			}

			if(clicked == "CAM12HIT")
			{
				print("MOVE TO CAM 12");
				// Passes four times camspeed to the move toward CAM12.
				cameratools.Movetotarget("CAM12", VARS.camspeed * 4);
				VARS.CAMPOSITION = 12;
				// Hides every nav button; this path leads on to the level end.
				SHOWBUTTONS("000");
				// Moves demonattack to local z 85 over 9 seconds; iTween then calls ENDFIGHT on
				// this object by name.
				iTween.MoveTo(GameObject.Find("demonattack"), iTween.Hash("z", 85, "time", 9, "easetype", "linear", "isLocal", true, "oncomplete", "ENDFIGHT", "oncompletetarget", this.gameObject));
				SFX.playDEMONWALK();

			}
		}

	}

	/// <summary>
	/// Items 7, 8, 9 and 10 stand for heads 1 to 4; each needs its head collected and not yet used.
	/// CLEARITEM sets the held item to 1, so at most one block runs per click. The used flag is
	/// written with SetInt here and flushed by WHICHSPIKE's Save.
	/// </summary>
	public virtual void CHECKHEADPLACEMENT()
	{

		if(VARS.itemACTIVE == 7 && VARS.head1got == 1 && VARS.head1used == 0){
			SFX.playSQUELCH();
			CLEARITEM();
			PlayerPrefs.SetInt("head1used", 1);
			VARS.head1used = 1;
			WHICHSPIKE();
		}

		if(VARS.itemACTIVE == 8 && VARS.head2got == 1 && VARS.head2used == 0){
			SFX.playSQUELCH();
			CLEARITEM();
			PlayerPrefs.SetInt("head2used", 1);
			VARS.head2used = 1;
			WHICHSPIKE();
		}

		if(VARS.itemACTIVE == 9 && VARS.head3got == 1 && VARS.head3used == 0){
			SFX.playSQUELCH();
			CLEARITEM();
			PlayerPrefs.SetInt("head3used", 1);
			VARS.head3used = 1;
			WHICHSPIKE();
		}

		if(VARS.itemACTIVE == 10 && VARS.head4got == 1 && VARS.head4used == 0){
			SFX.playSQUELCH();
			CLEARITEM();
			PlayerPrefs.SetInt("head4used", 1);
			VARS.head4used = 1;
			WHICHSPIKE();
		}

	}

	/// <summary>
	/// Marks the spear stored in spikeclicked, shows its head and saves. spikeclicked is set just
	/// before CHECKHEADPLACEMENT is called.
	/// </summary>
	public virtual void WHICHSPIKE()
	{

		if(spikeclicked == 1)
		{
			VARS.spike1done = 1;
			head1r.enabled = true;
			PlayerPrefs.SetInt("spike1done", 1);
			PlayerPrefs.Save();
		}

		else if(spikeclicked == 2)
		{
			VARS.spike2done = 1;
			head2r.enabled = true;
			PlayerPrefs.SetInt("spike2done", 1);
			PlayerPrefs.Save();
		}

		else if(spikeclicked == 3)
		{
			VARS.spike3done = 1;
			head3r.enabled = true;
			PlayerPrefs.SetInt("spike3done", 1);
			PlayerPrefs.Save();
		}

		else if(spikeclicked == 4)
		{
			VARS.spike4done = 1;
			head4r.enabled = true;
			PlayerPrefs.SetInt("spike4done", 1);
			PlayerPrefs.Save();
		}

	}

	/// <summary>
	/// Plays the attack animation at 3x speed. BLACKOUTNOW follows 1.2 s later, and ENDLEVEL5 6 s
	/// after that, about 7.2 s after the approach tween ends.
	/// </summary>
	public virtual void ENDFIGHT()
	{
		SFX.playDROPATTACK();
		print("END IT HERE");
		GameObject.Find("demonattack").GetComponent<Animation>()["attack"].speed = 3;
		GameObject.Find("demonattack").GetComponent<Animation>().Play("attack");
		Invoke("BLACKOUTNOW", 1.2f);

	}

	public virtual void BLACKOUTNOW()
	{
		BLACKOUT.SetActive(true);
		Invoke("ENDLEVEL5", 6);
	}

	public virtual void CHECKDIALS()
	{
		// All six dials must match in the same check. Since it runs after every step, the order of
		// turns does not matter, and the flag makes the unlock happen once.
		if(VARS.secret5done == 0 && dial1outer == 0 && dial1inner == 6 && dial2outer == 4 && dial2inner == 4 && dial3outer == 0 && dial3inner == 2)
		{
			VARS.secret5done = 1;
			PlayerPrefs.SetInt("secret5done", 1);
			PlayerPrefs.Save();
			print("SECRETS UNLOCKED!!");
			UNLOCKSECRETS();
			SFX.playQUICKDRAG();
			VARS.SHOWTEXTBAR(3, "YOU HAVE OPENED SOME SECRET AREAS.");
		}
	}

	/// <summary>
	/// Raises secret1 to secret3 by 7.2 each. MoveBy is relative, so every call lifts them another
	/// 7.2.
	/// </summary>
	public virtual void UNLOCKSECRETS()
	{
		SFX.playQUICKDRAG();
		SFX.playSECRETMUSIC1();
		print("SECRET STUFF FUNCTION CALLED!!");
		iTween.MoveBy(GameObject.Find("secret1"), iTween.Hash("y", 7.2f, "time", 1, "easetype", "linear"));
		iTween.MoveBy(GameObject.Find("secret2"), iTween.Hash("y", 7.2f, "time", 1, "easetype", "linear"));
		iTween.MoveBy(GameObject.Find("secret3"), iTween.Hash("y", 7.2f, "time", 1, "easetype", "linear"));
	}

	public virtual void removepoints()
	{
		VARS.MINUSPOINTS(10);
	}

	/// <summary>
	/// Destroys the temporary vars before handing over to VARS.ENDLEVEL.
	/// </summary>
	public virtual void ENDLEVEL5()
	{
		print("LEVEL 5 ENDED");
		DESTROYTEMPVARS();
		VARS.ENDLEVEL();
	}


	public virtual void checkOVERS()
	{
		
		
		
		// && binds tighter than ||: the text clears for HITQUAD while BGOPEN is 0, or for any
		// SPIKES-tagged collider. A hovered name matched by none of the tests below leaves the
		// previous text and mode in place.
		if(VARS.BGOPEN == 0 && overSTUFF == "HITQUAD" || overSPIKES == true)
			
		{
			VARS.DESCRIPTION= "";
			VARS.itemMODE=1;
		}
		
		// Nav hover runs before the position tables, so a position entry for the same name would
		// overwrite it.
		checkNAVOVERS();

		if(VARS.CAMPOSITION == 1)
		{
			if(overSTUFF == "CAM2HIT")
			{
				VARS.DESCRIPTION= "Head up here.";
				// Hover sets itemMODE to 1, 2 or 6 in these tables, and to 3, 4 or 5 for the back,
				// left and right buttons.
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "headcollect4")
			{
				VARS.DESCRIPTION= "A head just lying there.";
				VARS.itemMODE=6;
			}

			else if(overSTUFF == "CAM7HIT" && VARS.door1status == 1)
			{
				VARS.DESCRIPTION= "Head through the doorway.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM7HIT" && VARS.door1status == 0)
			{
				VARS.DESCRIPTION= "A sturdy locked door.";
				VARS.itemMODE=6;
			}

			else if(overSTUFF == "CAM4HIT")
			{
				VARS.DESCRIPTION= "Move forward.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "ENTRANCE")
			{
				VARS.DESCRIPTION= "There is no way I can go back!";
				VARS.itemMODE=1;
			}
		}

		if(VARS.CAMPOSITION == 2)
		{
			if(overSTUFF == "CAM2HIT")
			{
				VARS.DESCRIPTION= "Go back to the start.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM3HIT")
			{
				VARS.DESCRIPTION= "Move forward.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "doortall2" && talldoor2unlocked == true && talldoor2open == false)
			{
				VARS.DESCRIPTION= "Perhaps it will open now that the key disks are in place.";
				VARS.itemMODE=6;
			}

			else if(overSTUFF == "doortall2" && talldoor2unlocked == false && talldoor2open == false)
			{
				VARS.DESCRIPTION= "It looks like this wall can be moved. There must be a mechanism to activate it.";
				VARS.itemMODE=1;
			}
		}

		if(VARS.CAMPOSITION == 3)
		{
			if(overSTUFF == "CAM3HIT")
			{
				VARS.DESCRIPTION= "Go back";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM10HIT")
			{
				VARS.DESCRIPTION= "Look inside the cell?";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM11HIT")
			{
				VARS.DESCRIPTION= "Go forward?";
				VARS.itemMODE=2;
			}
		}

		if(VARS.CAMPOSITION == 4)
		{
			if(overSTUFF == "CAM4HIT")
			{
				VARS.DESCRIPTION= "Go back to the start.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM5HIT")
			{
				VARS.DESCRIPTION= "Head up to the end of the corridor.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "doortall1" && talldoor1unlocked == true && VARS.TALLDOOR1OPEN == 0)
			{
				VARS.DESCRIPTION= "Perhaps it will open now.";
				VARS.itemMODE=6;
			}

			else if(overSTUFF == "doortall1" && talldoor1unlocked == false && VARS.TALLDOOR1OPEN == 0)

			{
				VARS.DESCRIPTION= "It looks like something goes into these slots.";
				VARS.itemMODE=1;
			}
		}

		if(VARS.CAMPOSITION == 5)
		{
			if(overSTUFF == "CAM4HIT")
			{
				VARS.DESCRIPTION= "Move along?";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM5HIT")
			{
				VARS.DESCRIPTION= "The walls look like melted faces.";
				VARS.itemMODE=1;
			}

			else if(overSTUFF == "CAM6HIT" && VARS.door2status == 1)
			{
				VARS.DESCRIPTION= "Go into the cell.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM6HIT" && VARS.door2status == 0)
			{
				VARS.DESCRIPTION= "A very sturdy wooden door. It's locked.";
				VARS.itemMODE=6;
			}
		}

		if(VARS.CAMPOSITION == 6)
		{
			if(overSTUFF == "CAM6HIT" && VARS.zoomedin == 0)
			{
				VARS.DESCRIPTION= "Go back out.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM6BHIT" && VARS.zoomedin == 0)
			{
				VARS.DESCRIPTION= "Look closer at the giant skull.";
				VARS.itemMODE=2;
			}
		}

		if(VARS.CAMPOSITION == 7)
		{

			if(overSTUFF == "CAM7HIT")
			{
				VARS.DESCRIPTION= "Back to the start.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM8HIT")
			{
				VARS.DESCRIPTION= "Look down here.";
				VARS.itemMODE=2;
			}
		}

		if(VARS.CAMPOSITION == 8)
		{

			if(overSTUFF == "CAM9HIT")
			{
				VARS.DESCRIPTION= "Head into the cell.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "CAM8HIT")
			{
				VARS.DESCRIPTION= "Go back up the corridor.";
				VARS.itemMODE=2;
			}
		}

		if(VARS.CAMPOSITION == 9)
		{

			if(overSTUFF == "CAM9HIT")
			{
				VARS.DESCRIPTION= "Leave the cell.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "headcollect3")
			{
				VARS.DESCRIPTION= "A head just lying there.";
				VARS.itemMODE=6;
			}
		}

		if(VARS.CAMPOSITION == 10)
		{

			if(overSTUFF == "CAM10HIT")
			{
				VARS.DESCRIPTION= "Leave the cell.";
				VARS.itemMODE=2;
			}

			else if(overSTUFF == "headcollect1")
			{
				VARS.DESCRIPTION= "A head just lying there.";
				VARS.itemMODE=6;
			}

			else if(overSTUFF == "headmesh1")
			{ 
				// These three ifs run in order and later ones overwrite earlier ones. An empty
				// spear shows the plain text, but switches to the placement text while a head item
				// (7 to 10) is held.
				if(VARS.spike1done == 0)
				{
					VARS.DESCRIPTION= "A spear without a severed head.";
					VARS.itemMODE=1;
				}

				if(VARS.spike1done == 0 && VARS.itemACTIVE >= 7 && VARS.itemACTIVE <= 10)
				{
					VARS.DESCRIPTION= "Place the head on the spear.";
					VARS.itemMODE=6;
				}

				if(VARS.spike1done == 1)
				{
					VARS.DESCRIPTION= "A severed head on a spear.";
					VARS.itemMODE= 1;
				}
			}

			else if(overSTUFF == "headmesh2")
			{ 
				if(VARS.spike2done == 0)
				{
					VARS.DESCRIPTION= "A spear without a severed head.";
					VARS.itemMODE=1;
				}

				if(VARS.spike2done == 0 && VARS.itemACTIVE >= 7 && VARS.itemACTIVE <= 10)
				{
					VARS.DESCRIPTION= "Place the head on the spear.";
					VARS.itemMODE=6;
				}

				if(VARS.spike2done == 1)
				{
					VARS.DESCRIPTION= "A severed head on a spear.";
					VARS.itemMODE= 1;
				}
			}

			else if(overSTUFF == "headmesh3")
			{ 
				if(VARS.spike3done == 0)
				{
					VARS.DESCRIPTION= "A spear without a severed head.";
					VARS.itemMODE=1;
				}

				if(VARS.spike3done == 0 && VARS.itemACTIVE >= 7 && VARS.itemACTIVE <= 10)
				{
					VARS.DESCRIPTION= "Place the head on the spear.";
					VARS.itemMODE=6;
				}

				if(VARS.spike3done == 1)
				{
					VARS.DESCRIPTION= "A severed head on a spear.";
					VARS.itemMODE= 1;
				}
			}

			else if(overSTUFF == "headmesh4")
			{ 
				if(VARS.spike4done == 0)
				{
					VARS.DESCRIPTION= "A spear without a severed head.";
					VARS.itemMODE=1;
				}

				if(VARS.spike4done == 0 && VARS.itemACTIVE >= 7 && VARS.itemACTIVE <= 10)
				{
					VARS.DESCRIPTION= "Place the head on the spear.";
					VARS.itemMODE=6;
				}

				if(VARS.spike4done == 1)
				{
					VARS.DESCRIPTION= "A severed head on a spear.";
					VARS.itemMODE= 1;
				}
			}

		}

		if(VARS.CAMPOSITION == 11)
		{

			if(overSTUFF == "CAM11HIT")
			{
				VARS.DESCRIPTION= "Go back.";
				VARS.itemMODE=2;
			} 

			else if(overSTUFF == "CAM12HIT")
			{
				VARS.DESCRIPTION= "Proceed into the darkness.";
				VARS.itemMODE=2;
			}
		}
	}

	/// <summary>
	/// Example: holding RIGHT sets speed 80 and turns 80 degrees per second. On release the speed
	/// drops 5 per frame (75, 70, down to 0) over 16 frames. The slowdown is counted in frames, so
	/// its length depends on the frame rate.
	/// </summary>
	public virtual void TURNCAMERA()    //results of clickles
	{
		
		
		if(clicked == "LEFT" && buttondown == 1)
		{
			
			TDIRECTION = 1;
			TURNING = "LEFT";
			// Keeps cameramoving true while held, which also disables hover and click handling in
			// Update.
			cameratools.cameramoving = true;
		}
		
		
		else if(clicked == "RIGHT" && buttondown == 1)
		{
			TDIRECTION = 2;
			TURNING = "RIGHT";
			cameratools.cameramoving = true;
		}
		
		else if(clicked == "LEFT" && buttondown == 0 ||clicked == "RIGHT" && buttondown == 0)
		{
			direction = 0;
			// Clearing clicked makes this release branch run once; later frames fall straight to
			// the slowdown code.
			clicked = "";
			TDIRECTION = 0;
			cameratools.cameramoving = false;
		}

		if(TDIRECTION == 1) //keep turning in last direction
		{
			
			TURNSPEED = -80;
			MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
		}
		else if(TDIRECTION == 2) //keep turning in last direction
		{
			TURNSPEED = 80;
			MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
		}
		
		
		else if(TDIRECTION == 0) //decelerate when turning is finished
		{
			
			if(TURNING == "RIGHT" && TURNSPEED > 0)
			{
				TURNSPEED =TURNSPEED - 5;
				MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
			}
			
			else if(TURNING == "LEFT" && TURNSPEED < 0)
			{
				TURNSPEED =TURNSPEED + 5;
				MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
			}
			
			else
				TURNSPEED = 0;
		}
		
	}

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
	/// Mask of three characters for left, back and right. "0" hides a button and any other
	/// character shows it, so "101" shows left and right. A string shorter than 3 makes Substring
	/// throw.
	/// </summary>
	public virtual void SHOWBUTTONS(string stuff)
	{
		
		string l = stuff.Substring(0,1);
		string b = stuff.Substring(1,1);
		string r = stuff.Substring(2,1);
		
		if(l == "0")
			BUTTONLEFT.SetActive(false);
		else
			BUTTONLEFT.SetActive(true);
		if(b == "0")
			BUTTONBACK.SetActive(false);
		else
			BUTTONBACK.SetActive(true);
		if(r == "0")
			BUTTONRIGHT.SetActive(false);
		else
			BUTTONRIGHT.SetActive(true);
		
	}

	/// <summary>
	/// Sets hover text for the three nav buttons, with itemMODE 4 for left, 5 for right and 3 for
	/// back.
	/// </summary>
	public virtual void checkNAVOVERS()
	{
		
		if(overSTUFF == "LEFT")
		{
			VARS.DESCRIPTION= "Look left.";
			VARS.itemMODE=4;
		}
		
		if(overSTUFF == "RIGHT")
		{
			VARS.DESCRIPTION= "Look right.";
			VARS.itemMODE=5;
		}
		
		if(overSTUFF == "BACK")
		{
			VARS.DESCRIPTION= "Go back.";
			VARS.itemMODE=3;
		}
	}

	public virtual void CLEARTEXT()
	{
		VARS.itemMODE=1;
		VARS.DESCRIPTION="";
		
	}

	/// <summary>
	/// Unlike CLEARTEXT, also drops the held item back to 1.
	/// </summary>
	public virtual void CLEARITEM()
	{
		VARS.itemACTIVE = 1;
		VARS.itemMODE=1;
		VARS.DESCRIPTION="";
		
	}

	public virtual void DESTROYTEMPVARS()
	{
		TEMPvars.DESTROYVARS();
	}

	public virtual void ADDREWARD(int num)
	{
		// Adds 50 points only for num 1, and only once while this TEMPvars object exists.
		if(TEMPvars.reward1 == 0 && num == 1)
		{
			VARS.ADDSCORE(50);
			TEMPvars.reward1 = 1;
			print("SCORE ADDED = " + num);
		}
	}

	public virtual void RETRYLEVEL()
	{
		// Reloads the active scene by build index, which runs Main again and restores saved state.
		SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex);
	}

	/// <summary>
	/// Entry point that wires this level from objects found by name; every GameObject.Find below
	/// returns null if the scene lacks that name, and the later SetActive or GetComponent call then
	/// throws. Main runs once before the first Update, as Start does.
	/// </summary>
	public virtual void Main()
	{

		// Get the GLOBALVARS script so variables can be used here
		
		global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		// All five components must sit on the object named ROOT.
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));	
		SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));	
		PICK = (lockpickstuff)GameObject.Find("ROOT").GetComponent(typeof(lockpickstuff));	

		cubespressed = 0;
		
		head1collect = GameObject.Find("headcollect1");
		head2collect = GameObject.Find("headcollect2");
		head3collect = GameObject.Find("headcollect3");
		head4collect = GameObject.Find("headcollect4");

		// Spear heads start hidden; INITDISKS re-enables those saved as done.
		head1r = GameObject.Find("headmesh1").GetComponent<Renderer>();
		head1r.enabled = false;
		head2r = GameObject.Find("headmesh2").GetComponent<Renderer>();
		head2r.enabled = false;
		head3r = GameObject.Find("headmesh3").GetComponent<Renderer>();
		head3r.enabled = false;
		head4r = GameObject.Find("headmesh4").GetComponent<Renderer>();
		head4r.enabled = false;
		
		
		BLACKOUT = GameObject.Find("BLACKOUT");	
		// GameObject.Find returns only active objects, so these must be active in the scene when
		// it loads; they are found first and then hidden.
		BLACKOUT.SetActive(false);
		bloodstain1 = GameObject.Find("BLOODSTAIN1");	
		bloodstain1.SetActive(false);
		bloodstain2 = GameObject.Find("BLOODSTAIN2");	
		bloodstain2.SetActive(false);
		
		SHOWTEXTOBJECT = (SHOWSOMETEXT)GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));	
		
		
		backcode=1;
		buttondown =0;
		VARS.CAMNAME = "CAM1";
		// Every load starts at CAM1, position 1, whatever was saved.
		VARS.CAMPOSITION =1;	
		VARS.ROOM = 1;
		
		
		//codes
		
		dial1outer = 0;
		dial1inner = 0;
		dial2outer = 0;
		dial2inner = 0;
		dial3outer = 0;
		dial3inner = 0;
		
		
		talldoor1unlocked = false;
		talldoor2unlocked = false;
		demondoor1unlocked = false;
		demondoor2unlocked = false;
		
		
		dude1dead = false;
		dude2dead = false;

		talkbutton1 = GameObject.Find("TALKBUTTON1");	
		talkbutton2 = GameObject.Find("TALKBUTTON2");

		disk1placed = GameObject.Find("DISK1IN");	
		disk2placed = GameObject.Find("DISK2IN");	
		disk3placed = GameObject.Find("DISK3IN");	
		disk4placed = GameObject.Find("DISK4IN");	
		// Delayed so restoration happens after STARTLEVEL5 at 0.1 s; INITDISKS and
		// checkDISKSINPLACE both run at 0.5 s.
		Invoke("INITDISKS",0.5f);
		
		
		disksinplace=0;
		Invoke("checkDISKSINPLACE", 0.5f);
		
		escaped = false;
		attacking = false;
		
		
		Invoke("STARTLEVEL5",0.1f);

		loadclicked = false;

		//camera navigation stuff
		
		MAINCAMERA = GameObject.Find("Main Camera");
		TURNSPEED = 0;
		BUTTONBACK = GameObject.Find("BACK");
		BUTTONLEFT = GameObject.Find("LEFT");
		BUTTONRIGHT = GameObject.Find("RIGHT");
		// Hides the nav buttons until STARTLEVEL5 shows left and right.
		SHOWBUTTONS("000");

		TEMPvars = (tempvars)GameObject.Find("TEMPvars").GetComponent(typeof(tempvars));	




	}
}
