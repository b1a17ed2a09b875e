/*
 * Runs the first level's point-and-click scene. Each frame it turns the main camera while a LEFT
 * or RIGHT object is held, raycasts from the mouse to set hover descriptions, and on a left click
 * sends the hit collider's name to a handler picked by the current camera position (1 to 7).
 * Nearly all shared state lives on the globalvars component on ROOT, reached through VARS: the
 * camera position, the per-monolith disk flags, the item mode and the input gates. Main must run
 * first, because it looks up every scene object and component by name. Placing a disk at a
 * monolith sets its flag and writes it to PlayerPrefs. Once the counter on VARS reaches five, a
 * click on the switch ends the level two seconds later.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

// This script is used to control the levels and various stuff
// Makes use of the globalvars and other scripts
[System.Serializable]
public class controlLEVEL1 : MonoBehaviour {

	/// <summary>
	/// Main points both global and VARS at the same globalvars component on ROOT, and only
	/// setmonolithsactive writes through global.
	/// </summary>
	globalvars global;
	globalvars VARS; // Global script attached to ROOT
    /// <summary>
    /// Update reads cameratools.cameramoving to block hover and click handling, and TURNCAMERA also
    /// sets it while the view is turning.
    /// </summary>
    cameramovetools cameratools; // Script to switch cameras
    audiomanager SFX;
    lockpickstuff PICK; // Used to LOCK PICK puzzle

    /// <summary>
    /// These are the disk objects shown on each monolith once its disk is placed. Main finds them
    /// while they are still active, because GameObject.Find skips inactive objects, and CHECKNHIDE
    /// hides them afterwards so the kept references can be shown again later.
    /// </summary>
    public GameObject diskplaced1, diskplaced2, diskplaced3, diskplaced4, diskplaced5;

    public SHOWSOMETEXT SHOWTEXTOBJECT;

    int backcode;
    /// <summary>
    /// This is 1 from the frame the left mouse button goes down until it comes up. TURNCAMERA
    /// combines it with clicked to keep turning while the button is held.
    /// </summary>
    int buttondown;
    Ray ray;
    RaycastHit hit;
    /// <summary>
    /// This holds the collider name from the last accepted click. TURNCAMERA clears it when a held
    /// LEFT or RIGHT is released, and any other name stays until the next click replaces it.
    /// </summary>
    string clicked;
    /// <summary>
    /// This holds the collider name under the pointer, refreshed only in frames where the hover
    /// gates in Update are open.
    /// </summary>
    string overSTUFF;
    /// <summary>
    /// This latch is set by ENDLEVELCLICKED so the end sequence can start only once.
    /// </summary>
    public int malldone;
    /// <summary>
    /// This latch lets testing key 9 call ENDLEVEL only once until Main runs again.
    /// </summary>
    bool loadclicked;
    GameObject MONOLITHS;
    public GameObject MONOSMOKE1;
    GameObject MONOLITH1, MONOLITH2, MONOLITH3, MONOLITH4, MONOLITH5;

    /// <summary>
    /// The default offset lifts each smoke spawn 4 units above its monolith's position.
    /// </summary>
    public Vector3 smokeoffset = new Vector3(0, 4, 0);

    public GameObject MAINCAMERA;

    /// <summary>
    /// This is the signed turn rate in degrees per second around the camera's own up axis. It is
    /// -80 while turning left and 80 while turning right, and values in between come from the
    /// ease-out in TURNCAMERA.
    /// </summary>
    public float TURNSPEED;
    /// <summary>
    /// This is 1 while LEFT is held, 2 while RIGHT is held and 0 otherwise.
    /// </summary>
    public int TDIRECTION;
    /// <summary>
    /// This keeps the last turn direction after release, so the ease-out knows which sign of
    /// TURNSPEED to bring back to zero.
    /// </summary>
    public string TURNING = "NONE";
    public int direction;

    public GameObject BUTTONBACK, BUTTONLEFT, BUTTONRIGHT;

    /// <summary>
    /// Puts level, room, saved seconds and score back to their starting values, both on VARS and in
    /// PlayerPrefs. Main schedules this half a second after setup.
    /// </summary>
    public void RESETSTUFF()
    {
        VARS.LEVELNUM = 1;
        PlayerPrefs.SetInt("LEVELNUM", 1);
          
		VARS.ROOM = 1;
        PlayerPrefs.SetInt("ROOM", 1);

        VARS.totalsecondssaved = 0;
        PlayerPrefs.SetInt("totalsecondssaved", 0);

        VARS.SCORE = 0;
        PlayerPrefs.SetInt("SCORE", 0);

        PlayerPrefs.Save();//Save the new values...
    }

    /// <summary>
    /// Snaps the FADEQUAD object to fully opaque, then fades it to transparent over two seconds,
    /// naming QUADCOMPLETED on this object as the completion callback. Both tweens look FADEQUAD up
    /// by name, so it must exist and be active.
    /// </summary>
    public void FADEOUTQUAD()
    {
        // The zero-time tween applies alpha 1 at once, so the fade always starts from opaque
        // whatever the current alpha is.
        iTween.FadeTo(GameObject.Find("FADEQUAD"),
                   iTween.Hash("alpha", 1,
                               "time", 0));

        iTween.FadeTo(GameObject.Find("FADEQUAD"),
                   iTween.Hash("alpha", 0,
                               "time", 2,
                               "oncompletetarget", this.gameObject,
                               "oncomplete", "QUADCOMPLETED"));
    }

    public void QUADCOMPLETED()
    {
        print("quad faded");
    }

    /// <summary>
    /// Hides each placed-disk object whose flag on VARS is still 0 and leaves the others alone. For
    /// example, with m1done = 1 and the rest 0, only diskplaced1 stays visible.
    /// </summary>
    public void CHECKNHIDE()
    {
        if (VARS.m1done == 0)
        {
            diskplaced1.SetActive(false);
        }
        if (VARS.m2done == 0)
        {
            diskplaced2.SetActive(false);
        }
        if (VARS.m3done == 0)
        {
            diskplaced3.SetActive(false);
        }
        if (VARS.m4done == 0)
        {
            diskplaced4.SetActive(false);
        }
        if (VARS.m5done == 0)
        {
            diskplaced5.SetActive(false);
        }
    }

    /// <summary>
    /// Acts only when VARS.mcounter is at least 5 and the latch is clear; with mcounter at 4 it
    /// just prints. On success it hides all three nav buttons, sets CLICKSACTIVE to 0 so Update
    /// ignores input, calls VARS.FOVOUT and schedules ENDLEVEL1 two seconds later.
    /// </summary>
    public void ENDLEVELCLICKED()
    {
        if (VARS.mcounter >= 5 && malldone == 0)
        {
            print("THE END IS NIGH");
            malldone = 1;
            SFX.playUNLOCK1();
            SHOWBUTTONS("000");
            VARS.CLICKSACTIVE = 0;
            // Invoke takes the method name as a string, so renaming ENDLEVEL1 breaks this delay
            // without a compile error.
            Invoke("ENDLEVEL1",2.0f);
            VARS.FOVOUT();
        }
        else
        {
            print("ALL 5 not done yet");
        }
    }

    public void ENDLEVEL1()
    {
        print("LEVEL 1 ENDED");
        VARS.ENDLEVEL();
    }

    // Update is called once per frame
    public void Update()
    {
        // Turning runs before this frame's mouse input is read, so a press or release on LEFT or
        // RIGHT takes effect on the next frame's call.
        TURNCAMERA();

        // The debug keys work only while VARS.TESTING is 1: space resets all variables, and 9 ends
        // the level once thanks to loadclicked.
        if (VARS.TESTING == 1)
        {
            if (Input.GetKeyDown("space"))
            {
                VARS.resetALLVARS();
                print("ALL VARS RESET!!!!!!!!!!!!!");
            }
            else if (Input.GetKeyDown("9") && loadclicked == false)
            {
                loadclicked = true;
                VARS.ENDLEVEL();
                print("LOAD NEXT LEVEL!!!!!!!!!!!!!");
            }
        }

        

        // The ray is built every frame and reused by the click test below, which casts it again
        // and refreshes hit.
        ray = Camera.main.ScreenPointToRay(Input.mousePosition);
        // Hover text updates only while the camera is still, the inventory is closed, BGOPEN is 0
        // and clicks are enabled. Otherwise the last description stays on screen.
        if (Physics.Raycast(ray, out hit) && cameratools.cameramoving == false && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1)
        {
            overSTUFF = hit.collider.name;
            checkOVERS();
        }

        // buttondown follows the left button whatever it is over, so releasing the button anywhere
        // stops a turn.
        if (Input.GetMouseButtonDown(0))
        {
            buttondown = 1;
        }
        if (Input.GetMouseButtonUp(0))
        {
            buttondown = 0;
        }


        // A click needs the same gates as hover, plus the pointer not being over an EventSystem
        // object, so UI lying on top of the scene swallows the click.
        if (Input.GetMouseButtonDown(0) && cameratools.cameramoving == false
            && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1 && Physics.Raycast(ray, out hit)
            && !EventSystem.current.IsPointerOverGameObject())
        {
            print("OBJECT CLICKED = " + hit.collider.name);
            clicked = hit.collider.name;
            // The description is cleared before the handler runs, so every accepted click wipes
            // the hover text.
            CLEARTEXT();

            // The handler is chosen by the current camera position, and positions outside 1 to 7
            // ignore clicks. Each handler rechecks CAMPOSITION itself, so calling one at another
            // position does nothing.
            if (VARS.CAMPOSITION == 1) { cam1clicks(); }
            else if (VARS.CAMPOSITION == 2) { cam2clicks(); }
            else if (VARS.CAMPOSITION == 3) { cam3clicks(); }
            else if (VARS.CAMPOSITION == 4) { cam4clicks(); }
            else if (VARS.CAMPOSITION == 5) { cam5clicks(); }
            else if (VARS.CAMPOSITION == 6) { cam6clicks(); }
            else if (VARS.CAMPOSITION == 7) { cam7clicks(); }
        }
    }

    /// <summary>
    /// From position 1, each monolith moves to its close-up: lith1 goes to CAM2 and position 2, on
    /// up to lith5, which goes to CAM6 and position 6. SKULL1 moves to CAM7, and every move shows
    /// only BACK through "010" and plays footsteps. The switch tries to end the level.
    /// </summary>
    public void cam1clicks()
    {
        if (VARS.CAMPOSITION == 1)
        {
            if (clicked == "lith1")
            {
                print("MOVE TO LITH 1");
                cameratools.Movetotarget("CAM2", VARS.camspeed);
                VARS.CAMPOSITION = 2;
                SHOWBUTTONS("010");
                SFX.playFOOTSTEPS();
            }
            else if (clicked == "lith2")
            {
                print("MOVE TO LITH 2");
                cameratools.Movetotarget("CAM3", VARS.camspeed);
                VARS.CAMPOSITION = 3;
                SHOWBUTTONS("010");
                SFX.playFOOTSTEPS();
            }
            else if (clicked == "lith3")
            {
                print("MOVE TO LITH 3");
                cameratools.Movetotarget("CAM4", VARS.camspeed);
                VARS.CAMPOSITION = 4;
                SHOWBUTTONS("010");
                SFX.playFOOTSTEPS();
            }
            else if (clicked == "lith4")
            {
                print("MOVE TO LITH 4");
                cameratools.Movetotarget("CAM5", VARS.camspeed);
                VARS.CAMPOSITION = 5;
                SHOWBUTTONS("010");
                SFX.playFOOTSTEPS();
            }
            else if (clicked == "lith5")
            {
                print("MOVE TO LITH 5");
                cameratools.Movetotarget("CAM6", VARS.camspeed);
                VARS.CAMPOSITION = 6;
                SHOWBUTTONS("010");
                SFX.playFOOTSTEPS();
            }
            else if (clicked == "SKULL1")
            {
                print("MOVE TO SKULL 1");
                cameratools.Movetotarget("CAM7", VARS.camspeed);
                VARS.CAMPOSITION = 7;
                SHOWBUTTONS("010");
                SFX.playFOOTSTEPS();
            }
            else if (clicked == "switch")
            {
                print("CLICK FINAL SWITCH");
                ENDLEVELCLICKED();
            }
        }
    }

    /// <summary>
    /// BACK returns to CAM1 and brings back LEFT and RIGHT with "101". Clicking lith1 places disk 1
    /// only if disksgot &gt; 0, m1done is 0, itemACTIVE is 6 and monolithsactive is 1. It then
    /// shows the disk, calls saveDISKS and stores the flag. cam3clicks to cam6clicks repeat this
    /// pattern for disks 2 to 5.
    /// </summary>
    public void cam2clicks()
    {
        if (VARS.CAMPOSITION == 2)
        {
            if (clicked == "BACK")
            {
                print("BACK FROM 2");
                SHOWBUTTONS("101");
                BACKTOCAMPOS("CAM1", 1);
            }
            if (clicked == "lith1")
            {
                if (VARS.disksgot > 0 && VARS.m1done == 0 && VARS.itemACTIVE == 6 && VARS.monolithsactive == 1)
                {
                    print("SET DISK 1");
                    VARS.m1done = 1;
                    diskplaced1.SetActive(true);
                    VARS.saveDISKS();
                    // PlayerPrefs.Save writes the flag out at once instead of waiting for the
                    // application to quit.
                    PlayerPrefs.SetInt("m1done", 1);
                    PlayerPrefs.Save();
                }
            }
        }
    }

    /// <summary>
    /// Besides BACK and disk 2, position 3 can jump straight to the skull view CAM7, again with
    /// only BACK visible.
    /// </summary>
    public void cam3clicks()
    {
        if (VARS.CAMPOSITION == 3)
        {
            if (clicked == "BACK")
            {
                print("BACK FROM 3");
                SHOWBUTTONS("101");
                BACKTOCAMPOS("CAM1", 1);
            }
            else if (clicked == "SKULL1")
            {
                print("MOVE TO SKULL 1");
                cameratools.Movetotarget("CAM7", VARS.camspeed);
                VARS.CAMPOSITION = 7;
                SHOWBUTTONS("010");
                SFX.playFOOTSTEPS();
            }
            else if (clicked == "lith2")
            {
                if (VARS.disksgot > 0 && VARS.m2done == 0 && VARS.itemACTIVE == 6 && VARS.monolithsactive == 1)
                {
                    print("SET DISK 2");
                    VARS.m2done = 1;
                    diskplaced2.SetActive(true);
                    VARS.saveDISKS();
                    PlayerPrefs.SetInt("m2done", 1);
                    PlayerPrefs.Save();
                }
            }

        }
    }

    /// <summary>
    /// Same pattern as cam2clicks, for lith3 and m3done.
    /// </summary>
    public void cam4clicks()
    {
        if (VARS.CAMPOSITION == 4)
        {
            if (clicked == "BACK")
            {
                print("BACK FROM 4");
                SHOWBUTTONS("101");
                BACKTOCAMPOS("CAM1", 1);
            }
            else if (clicked == "lith3")
            {
                if (VARS.disksgot > 0 && VARS.m3done == 0 && VARS.itemACTIVE == 6 && VARS.monolithsactive == 1)
                {
                    print("SET DISK 3");
                    VARS.m3done = 1;
                    diskplaced3.SetActive(true);
                    VARS.saveDISKS();
                    PlayerPrefs.SetInt("m3done", 1);
                    PlayerPrefs.Save();
                }
            }

        }
    }

    /// <summary>
    /// Same pattern as cam2clicks, for lith4 and m4done.
    /// </summary>
    public void cam5clicks()
    {
        if (VARS.CAMPOSITION == 5)
        {
            if (clicked == "BACK")
            {
                print("BACK FROM 5");
                SHOWBUTTONS("101");
                BACKTOCAMPOS("CAM1", 1);
            }
            else if (clicked == "lith4")
            {
                if (VARS.disksgot > 0 && VARS.m4done == 0 && VARS.itemACTIVE == 6 && VARS.monolithsactive == 1)
                {
                    print("SET DISK 4");
                    VARS.m4done = 1;
                    diskplaced4.SetActive(true);
                    VARS.saveDISKS();
                    PlayerPrefs.SetInt("m4done", 1);
                    PlayerPrefs.Save();
                }
            }
        }
    }

    /// <summary>
    /// Same pattern as cam2clicks, for lith5 and m5done.
    /// </summary>
    public void cam6clicks()
    {
        if (VARS.CAMPOSITION == 6)
        {
            if (clicked == "BACK")
            {
                print("BACK FROM 6");
                SHOWBUTTONS("101");
                BACKTOCAMPOS("CAM1", 1);
            }
            else if (clicked == "lith5")
            {
                if (VARS.disksgot > 0 && VARS.m5done == 0 && VARS.itemACTIVE == 6 && VARS.monolithsactive == 1)
                {
                    print("SET DISK 5");
                    VARS.m5done = 1;
                    diskplaced5.SetActive(true);
                    VARS.saveDISKS();
                    PlayerPrefs.SetInt("m5done", 1);
                    PlayerPrefs.Save();
                }
            }
        }
    }

    /// <summary>
    /// BACK returns to CAM1. Clicking locktest1 starts PICK's lock pick with the fixed arguments
    /// (1, 0.03, 4.0), but only while lock1done is 0 and itemACTIVE is 4.
    /// </summary>
    public void cam7clicks()
    {
        if (VARS.CAMPOSITION == 7)
        {
            if (clicked == "BACK")
            {
                print("BACK FROM 7");
                SHOWBUTTONS("101");
                BACKTOCAMPOS("CAM1", 1);
            }
            if (clicked == "locktest1")
            {
                if (VARS.lock1done == 0 && VARS.itemACTIVE == 4)
                {
                    print("LOCK TEST CLICKED!!!!!!!");
                    PICK.STARTLOCKPICK(1, 0.03f, 4.0f);
                }
            }
        }
    }

    /// <summary>
    /// Resets the hover state to itemMODE 1 and an empty description, the same values checkOVERS
    /// sets over HITQUAD.
    /// </summary>
    public void CLEARTEXT()
    {
        VARS.itemMODE = 1;
        VARS.DESCRIPTION = "";
    }

    /// <summary>
    /// Spawns one MONOLITH1 to MONOLITH5 copy of MONOSMOKE1 at each monolith, raised by smokeoffset
    /// and matching its rotation. monolithsactive is set five seconds later, in step with the
    /// five-second rise tween, so monolith hover text and disk placement open only after that.
    /// </summary>
    public void showSMOKE()
    {
        Instantiate(MONOSMOKE1, MONOLITH1.transform.position + smokeoffset, MONOLITH1.transform.rotation);
        Instantiate(MONOSMOKE1, MONOLITH2.transform.position + smokeoffset, MONOLITH2.transform.rotation);
        Instantiate(MONOSMOKE1, MONOLITH3.transform.position + smokeoffset, MONOLITH3.transform.rotation);
        Instantiate(MONOSMOKE1, MONOLITH4.transform.position + smokeoffset, MONOLITH4.transform.rotation);
        Instantiate(MONOSMOKE1, MONOLITH5.transform.position + smokeoffset, MONOLITH5.transform.rotation);
        Invoke("setmonolithsactive", 5.0f);
    }

    /// <summary>
    /// This writes through global, which Main set to the same component as VARS.
    /// </summary>
    public void setmonolithsactive()
    {
        global.monolithsactive = 1;
    }

    // Use this for initialization
    public void Start()
    {
    }

    public void RISE()
    {
        MONOLITHSRISE();
    }

    /// <summary>
    /// Tweens MONOLITHS from the y of -4 set in Main up to 0 over five seconds, starting the smoke
    /// and the rise sound at the same moment. Only y is given, so x and z stay where they are.
    /// </summary>
    public void MONOLITHSRISE()
    {
        iTween.MoveTo(MONOLITHS, iTween.Hash("y", 0, "time", 5));
        showSMOKE();
        SFX.playMONOLITHRISE();
    }

	/// <summary>
	/// One-time setup: fetches the ROOT components, finds scene objects by name, starts at CAM1 and
	/// position 1, shows the intro text, sinks the monoliths and shows LEFT and RIGHT. It must run
	/// before Update, TURNCAMERA and the handlers, which all use the references it fills in.
	/// </summary>
	public void Main()
	{
		@global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		PICK = (lockpickstuff)GameObject.Find("ROOT").GetComponent(typeof(lockpickstuff));
		// RESETSTUFF and CHECKNHIDE run half a second later through Invoke. By then the disk
		// references below are set, and CHECKNHIDE reads the flags as they stand at that moment.
		Invoke("RESETSTUFF", 0.5f);
		SFX.playRANDOMLEVEL1TUNE();
		diskplaced1 = GameObject.Find("diskinplace1");
		diskplaced2 = GameObject.Find("diskinplace2");
		diskplaced3 = GameObject.Find("diskinplace3");
		diskplaced4 = GameObject.Find("diskinplace4");
		diskplaced5 = GameObject.Find("diskinplace5");
		Invoke("CHECKNHIDE", 0.5f);
		SHOWTEXTOBJECT = (SHOWSOMETEXT)GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));
		backcode = 1;
		buttondown = 0;
		VARS.CAMNAME = "CAM1";
		VARS.CAMPOSITION = 1;
		VARS.SHOWTEXTMESSAGE("After several days hiking and climbing up this mountain, I have finally reached my goal!\nI found an odd crater, the location of which I will never share beyond this note.\n\nThis place is so strange with fumes venting from the stone itself.\n\nI haven't told anyone how I came to find out about this place and no one knows that I am out here in the middle of nowhere.\n\nI have no idea what I might find but I feel compelled to explore even though I cannot shake the feeling that I am being watched. The hairs on the back of my neck are tingling and my skin is itching like bugs are feasting upon it.\n\nI had better take a look around now that I am here!");
		loadclicked = false;
		MONOLITHS = GameObject.Find("MONOLITHS");
		// A zero-time tween snaps the MONOLITHS group to y = -4, which is the starting point for
		// MONOLITHSRISE.
		iTween.MoveTo(MONOLITHS, iTween.Hash("y", -4, "time", 0));
		MONOLITH1 = GameObject.Find("monolith1");
		MONOLITH2 = GameObject.Find("monolith2");
		MONOLITH3 = GameObject.Find("monolith3");
		MONOLITH4 = GameObject.Find("monolith4");
		MONOLITH5 = GameObject.Find("monolith5");
		MAINCAMERA = GameObject.Find("Main Camera");
		TURNSPEED = 0;
		// The nav buttons are found under the same names that clicked and overSTUFF are compared
		// with.
		BUTTONBACK = GameObject.Find("BACK");
		BUTTONLEFT = GameObject.Find("LEFT");
		BUTTONRIGHT = GameObject.Find("RIGHT");
		// "101" shows LEFT and RIGHT and hides BACK for the starting position.
		this.SHOWBUTTONS("101");
	}

	/// <summary>
	/// Maps the hovered collider name to a description and itemMODE for the current camera
	/// position. Nothing clears the text when the pointer moves onto an unmatched object, so it
	/// stays until HITQUAD is hovered or a click runs CLEARTEXT. Several close-up monolith branches
	/// set only the description and keep the previous itemMODE.
	/// </summary>
	public void checkOVERS()
	{
		if (VARS.BGOPEN == 0)
		{
			if (overSTUFF == "HITQUAD")
			{
				VARS.DESCRIPTION = "";
				VARS.itemMODE = 1;
			}
		}

        // Navigation hover text applies at every camera position.
        checkNAVOVERS();

        if (VARS.CAMPOSITION == 1)
        {
            if (overSTUFF == "SKULL1")
            {
                VARS.DESCRIPTION = "A large stone skull.";
                VARS.itemMODE = 2;
            }
            // Monolith text requires monolithsactive to be 1, so sunk monoliths show nothing.
            // SKULL1 above uses its own if, separate from this chain.
            if (overSTUFF == "lith1" && VARS.monolithsactive == 1)
            {
                VARS.DESCRIPTION = "A large stone monolith.";
                VARS.itemMODE = 2;
            }
            else if (overSTUFF == "lith2" && VARS.monolithsactive == 1)
            {
                VARS.DESCRIPTION = "A large stone monolith.";
                VARS.itemMODE = 2;
            }
            else if (overSTUFF == "lith3" && VARS.monolithsactive == 1)
            {
                VARS.DESCRIPTION = "A large stone monolith.";
                VARS.itemMODE = 2;
            }
            else if (overSTUFF == "lith4" && VARS.monolithsactive == 1)
            {
                VARS.DESCRIPTION = "A large stone monolith.";
                VARS.itemMODE = 2;
            }
            else if (overSTUFF == "lith5" && VARS.monolithsactive == 1)
            {
                VARS.DESCRIPTION = "A large stone monolith.";
                VARS.itemMODE = 2;
            }
            else if (overSTUFF == "DISK2")
            {
                VARS.DESCRIPTION = "A golden key disk.";
                VARS.itemMODE = 6;
            }
            else if (overSTUFF == "DISK5")
            {
                VARS.DESCRIPTION = "A golden key disk.";
                VARS.itemMODE = 6;
            }
            

            // The switch text follows mcounter, and its threshold of 5 matches the test in
            // ENDLEVELCLICKED.
            if (overSTUFF == "switch" && VARS.mcounter >= 5)
            {
                VARS.DESCRIPTION = "Perhaps touching this will do something.";
                VARS.itemMODE = 6;
            }
            else if (overSTUFF == "switch" && VARS.mcounter < 5)
            {
                VARS.DESCRIPTION = "A stone with a snake eating its tail!";
                VARS.itemMODE = 6;
            }
        }
        else if (VARS.CAMPOSITION == 2)
        {
            // The close-up text changes once the matching disk flag becomes 1.
            if (overSTUFF == "lith1")
            {
                if (VARS.m1done == 0)
                {
                    VARS.DESCRIPTION = "Looks like something goes in the hole.";
                }
                else if (VARS.m1done == 1)
                {
                    VARS.DESCRIPTION = "Key disk is in place.";
                }
            }
        }
        else if (VARS.CAMPOSITION == 3)
        {
            if (overSTUFF == "SKULL1")
            {
                VARS.DESCRIPTION = "Look closer at the skull.";
                VARS.itemMODE = 2;
            }
            else if (overSTUFF == "lith2")
            {
                if (VARS.m2done == 0)
                {
                    VARS.DESCRIPTION = "A weird monolith with a hole in it.";
                }
                else if (VARS.m2done == 1)
                {
                    VARS.DESCRIPTION = "Key disk is in place.";
                }
            }
        }
        else if (VARS.CAMPOSITION == 4)
        {
            if (overSTUFF == "lith3")
            {
                if (VARS.m3done == 0)
                {
                    VARS.DESCRIPTION = "Maybe something fits in the hole?";
                }
                else if (VARS.m3done == 1)
                {
                    VARS.DESCRIPTION = "Key disk is in place.";
                }
            }
            else if (overSTUFF == "DISK3")
            {
                VARS.DESCRIPTION = "A golden key disk.";
                VARS.itemMODE = 6;
            }
        }
        else if (VARS.CAMPOSITION == 5)
        {
            if (overSTUFF == "lith4")
            {
                if (VARS.m4done == 0)
                {
                    VARS.DESCRIPTION = "A weird monolith.";
                }
                else if (VARS.m4done == 1)
                {
                    VARS.DESCRIPTION = "Key disk is in place.";
                }
            }
            else if (overSTUFF == "NOTE1")
            {
                VARS.DESCRIPTION = "A note in the eye of the skull.";
                VARS.itemMODE = 6;
            }
        }
        else if (VARS.CAMPOSITION == 6)
        {
            if (overSTUFF == "lith5")
            {
                if (VARS.m5done == 0)
                {
                    VARS.DESCRIPTION = "Another monolith with a hole in it.";
                }
                else if (VARS.m5done == 1)
                {
                    VARS.DESCRIPTION = "Key disk is in place.";
                }
            }
            else if (overSTUFF == "NOTE3")
            {
                VARS.DESCRIPTION = "A note was hidden under the rock.";
                VARS.itemMODE = 6;
            }
        }
        else if (VARS.CAMPOSITION == 7)
        {
            if (overSTUFF == "gem1")
            {
                VARS.DESCRIPTION = "A sparking red gem.";
                VARS.itemMODE = 6;
            }
            else if (overSTUFF == "gem2")
            {
                VARS.DESCRIPTION = "A red gemstone.";
                VARS.itemMODE = 6;
            }
            else if (overSTUFF == "DISK1")
            {
                VARS.DESCRIPTION = "A golden key disk.";
                VARS.itemMODE = 6;
            }
            else if (overSTUFF == "NOTE2")
            {
                VARS.DESCRIPTION = "Some kind of note.";
                VARS.itemMODE = 6;
            }
            else if (overSTUFF == "FANG1")
            {
                VARS.DESCRIPTION = "A large snake fang.";
                VARS.itemMODE = 6;
            }
            else if (overSTUFF == "locktest1")
            {
                VARS.DESCRIPTION = "A locked box.";
                VARS.itemMODE = 6;
            }
        }
    }

	/// <summary>
	/// While LEFT or RIGHT was the last click and the button is held, turns MAINCAMERA at a fixed
	/// 80 degrees per second and marks the camera as moving, which blocks hover and clicks. On
	/// release it clears clicked and TDIRECTION, then eases the speed back to zero.
	/// </summary>
	public void TURNCAMERA()
    {
        if (clicked == "LEFT" && buttondown == 1)
        {
            TDIRECTION = 1;
            TURNING = "LEFT";
            cameratools.cameramoving = true;
        }
        else if (clicked == "RIGHT" && buttondown == 1)
        {
            TDIRECTION = 2;
            TURNING = "RIGHT";
            cameratools.cameramoving = true;
        }
        else if ((clicked == "LEFT" && buttondown == 0) || ((clicked == "RIGHT" && buttondown == 0)))
        {
            direction = 0;
            clicked = "";
            TDIRECTION = 0;
            cameratools.cameramoving = false;
        }

        if (TDIRECTION == 1)
        {
            TURNSPEED = -80;
            MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
        }
        else if (TDIRECTION == 2)
        {
            TURNSPEED = 80;
            MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
        }
        else if (TDIRECTION == 0)
        {
            // Each frame the speed moves 5 toward zero: a right turn runs 75, 70, and so on down
            // to 5 and then 0, over 16 frames starting with the release frame itself. The frame
            // count is fixed, but the angle turned depends on frame time.
            if (TURNING == "RIGHT" && TURNSPEED > 0)
            {
                TURNSPEED = TURNSPEED - 5;
                MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
            }
            else if (TURNING == "LEFT" && TURNSPEED < 0)
            {
                TURNSPEED = TURNSPEED + 5;
                MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
            }
            else {
                // Once the speed has reached zero, or TURNING doesn't match its sign, the speed is
                // forced to 0.
                TURNSPEED = 0;
            }
        }
    }

    /// <summary>
    /// Moves the camera with Movetotargetonly, sets CAMPOSITION and plays reversed footsteps, and
    /// every BACK click goes through here. BACKTOCAM does the same but calls Movetotarget.
    /// </summary>
    public void BACKTOCAMPOS (string camname, int camnum)
    {
        cameratools.Movetotargetonly(camname, VARS.camspeed);
        VARS.CAMPOSITION = camnum;
        SFX.playFOOTSTEPSREV();
    }

    public void BACKTOCAM(string camname, int camnum)
    {
        cameratools.Movetotarget(camname, VARS.camspeed);
        VARS.CAMPOSITION = camnum;
        SFX.playFOOTSTEPSREV();
    }

    /// <summary>
    /// Reads a three-character mask in the order LEFT, BACK, RIGHT, where "0" hides a button and
    /// any other character shows it. For example, "010" hides LEFT and RIGHT and shows BACK. A
    /// string shorter than three characters makes Substring throw ArgumentOutOfRangeException.
    /// </summary>
    public void SHOWBUTTONS(string stuff)
    {
        string ONE = stuff.Substring(0,1);
        string TWO = stuff.Substring(1,1);
        string THREE = stuff.Substring(2,1);

        if (ONE == "0")
        {
            BUTTONLEFT.SetActive(false);
        }
        else
        {
            BUTTONLEFT.SetActive(true);
        }

        if (TWO == "0")
        {
            BUTTONBACK.SetActive(false);
        }
        else
        {
            BUTTONBACK.SetActive(true);
        }

        if (THREE == "0")
        {
            BUTTONRIGHT.SetActive(false);
        }
        else
        {
            BUTTONRIGHT.SetActive(true);
        }

    }

    /// <summary>
    /// Gives each nav button its own itemMODE: 4 for LEFT, 5 for RIGHT and 3 for BACK. Any other
    /// name leaves the current text unchanged.
    /// </summary>
    public void checkNAVOVERS()
    {
        if (overSTUFF == "LEFT")
        {
            VARS.DESCRIPTION = "Look left.";
            VARS.itemMODE = 4;
        }
        else if (overSTUFF == "RIGHT")
        {
            VARS.DESCRIPTION = "Look right.";
            VARS.itemMODE = 5;
        }
        else if (overSTUFF == "BACK")
        {
            VARS.DESCRIPTION = "Go back.";
            VARS.itemMODE = 3;
        }
    }
}
