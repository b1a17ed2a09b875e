/*
 * Runs level three of a point-and-click escape. Awake collects scene objects and the shared
 * managers on ROOT, then schedules STARTLEVEL3's intro text. Each frame, Update turns the camera
 * while a LEFT or RIGHT collider is held, raycasts the mouse to set hover hints through
 * checkOVERS, and hands the name of a clicked collider to CHECKCLICKS. CHECKCLICKS branches on
 * VARS.CAMPOSITION, so the camera position works as the level's state machine: each move sets a
 * new position and plays a sound. Timed steps are chained with Invoke by method name, so renaming
 * those methods silently breaks the chains.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class controlLEVEL3 : MonoBehaviour {

	private globalvars global;
	/// <summary>
	/// Shared game state, read and written throughout: camera position, active item, hover
	/// description and item mode.
	/// </summary>
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SFX;
	private lockpickstuff PICK;
	public int firsttime;
	public bool dude1dead;
	public GameObject DOOR1;

	public ParticleSystem BLOODparticles;
	public ParticleSystem BLOODparticles2;
	private GameObject demon1;
	private GameObject demon2;
	private GameObject talkbutton1;
	public GameObject CUBESLIFT;
	/// <summary>
	/// Gates both exits. On the left route it is set when both switches are thrown; on the right
	/// route allowexit sets it after the attacker dies.
	/// </summary>
	public bool canexit;
	public bool dooropened;
	/// <summary>
	/// Stays false until removeDEMONS runs, so the switches and the EXIT hint at position 8 do
	/// nothing while the demons are walking past.
	/// </summary>
	public bool canmove;
	public bool switch1;
	public bool switch2;
	public GameObject LEFTBLOCK;
	public GameObject RIGHTBLOCK;
	public GameObject LEFTSPIKES;
	public GameObject RIGHTSPIKES;
	public GameObject BLOOD1;
	/// <summary>
	/// True only between STARTBLOCKS and DIE; the eye clicks at position 1 are ignored outside that
	/// window.
	/// </summary>
	public bool canopendoor;
	public bool lefteyeclicked;
	public bool righteyeclicked;
	public Renderer lefteyerenderer;
	public Renderer righteyerenderer;
	/// <summary>
	/// Set when the door at position 1 opens (or by test key 1); DIE checks it and does nothing
	/// once it is true.
	/// </summary>
	public bool escaped;
	public bool secret1opened;
	/// <summary>
	/// True from attack1 until die1; at position 15 it switches CHOOSE16 from the exit action to
	/// the kill action.
	/// </summary>
	public bool attacking;
	
	public string TEXTSTRING;
	public SHOWSOMETEXT SHOWTEXTOBJECT;
	private int backcode;
	/// <summary>
	/// 1 while the left mouse button is held and 0 after release, tracked apart from the raycast so
	/// releasing anywhere stops a turn.
	/// </summary>
	private int buttondown;
	private Ray ray;
	private RaycastHit hit;
	/// <summary>
	/// Collider name from the last accepted click. TURNCAMERA also reads it every frame and clears
	/// it when a LEFT or RIGHT hold ends.
	/// </summary>
	private string clicked;
	private string overSTUFF;
	/// <summary>
	/// Keeps test key 9 from calling ENDLEVEL more than once.
	/// </summary>
	private bool loadclicked;
	public GameObject MAINCAMERA;
	/// <summary>
	/// Turn rate in degrees per second about the up axis: -80 while turning left, 80 while turning
	/// right, then eased back to 0.
	/// </summary>
	public float TURNSPEED;
	/// <summary>
	/// 0 means no active turn, 1 means left, 2 means right.
	/// </summary>
	public int TDIRECTION;
	/// <summary>
	/// Keeps the last turn direction after release so the ease-out in TURNCAMERA knows which sign
	/// to count toward zero.
	/// </summary>
	public string TURNING = "NONE";
	public int direction;
	public GameObject BUTTONBACK;
	public GameObject BUTTONLEFT;
	public GameObject BUTTONRIGHT;
	public tempvars TEMPvars;


	/// <summary>
	/// Called through Invoke 0.1 s after Awake. It shows the intro text and saves level 3, room 1
	/// to PlayerPrefs, so a reload resumes here.
	/// </summary>
	public void STARTLEVEL3 () {

		TEXTSTRING = "I emerged from the darkness of the tunnel into a square room with a doorway. It looks man-made so perhaps there is some kind of facility built into the mountain or something?\n\n";
		TEXTSTRING = TEXTSTRING + "I wouldn't have thought it was possible that something was living down here but that 'thing' that just walked down the tunnel was definitely not dead.\n\n";
		TEXTSTRING = TEXTSTRING + "I must be in some kind of cave system under the volcano. Perhaps I fell through a black hole after I placed the disks in those weird monoliths.\n\n";
		TEXTSTRING = TEXTSTRING + "I need to make my way to the surface and get out of this place. I have my tools and I need to stay positive if I am going to get out of here!";
		
		VARS.SHOWTEXTMESSAGE(TEXTSTRING);
		VARS.LEVELNUM = 3;
		PlayerPrefs.SetInt("LEVELNUM",3);
		VARS.ROOM = 1;
		PlayerPrefs.SetInt("ROOM",1);
		PlayerPrefs.Save();

	}


	void Awake () {
		
		// Each manager is fetched from the one object named ROOT. If ROOT or a component is
		// missing, the cast gives null and later calls fail.
		global = GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
		VARS = GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars;
		cameratools = GameObject.Find("ROOT").GetComponent(typeof(cameramovetools)) as cameramovetools;
		SFX = GameObject.Find("ROOT").GetComponent(typeof(audiomanager)) as audiomanager;
		PICK = GameObject.Find("ROOT").GetComponent(typeof(lockpickstuff)) as lockpickstuff;
	
		firsttime = 0;
		dude1dead = false;
		DOOR1 = GameObject.Find("door1");
		BLOODparticles = GameObject.Find("bloodparticles").GetComponent<ParticleSystem>();
		BLOODparticles2 = GameObject.Find("bloodparticles2").GetComponent<ParticleSystem>();
		demon1 = GameObject.Find("demon1");
		demon2 = GameObject.Find("demonb");
		talkbutton1 = GameObject.Find("TALKBUTTON1");
		// Stays hidden until the chat position is reached while the man is still alive.
		talkbutton1.SetActive (false);
		CUBESLIFT = GameObject.Find("CUBESLIFT");
		canexit = false;
		dooropened = false;
		canmove = false;
		switch1 = false;
		switch2 = false;
		LEFTBLOCK = GameObject.Find ("leftblock");
		RIGHTBLOCK = GameObject.Find ("rightblock");
		LEFTSPIKES = GameObject.Find ("spikesleft");
		RIGHTSPIKES = GameObject.Find ("spikesright");
		BLOOD1 = GameObject.Find ("blood1");
		canopendoor = false;
		lefteyeclicked = false;
		righteyeclicked = false;
		// The eye markers start hidden; clicking each eye at position 1 makes it visible.
		lefteyerenderer = GameObject.Find ("lefteye").GetComponent("Renderer") as Renderer;
		lefteyerenderer.enabled = false;
		righteyerenderer = GameObject.Find ("righteye").GetComponent("Renderer") as Renderer;
		righteyerenderer.enabled = false;
		escaped = false;
		secret1opened = false;
		attacking = false;

		// Invoke takes the method name as a string, so STARTLEVEL3 must keep that exact name.
		Invoke("STARTLEVEL3",0.1f);
		SHOWTEXTOBJECT = GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT)) as SHOWSOMETEXT;
		backcode = 1;
		buttondown = 0;
		// The level starts at camera CAM1, position 1, where the crushing-wall room is handled.
		VARS.CAMNAME = "CAM1";
		VARS.CAMPOSITION = 1;
		VARS.LEVELNUM = 3;
		PlayerPrefs.SetInt("LEVELNUM",3);
		PlayerPrefs.Save();
		VARS.ROOM = 1;
		loadclicked = false;
		MAINCAMERA = GameObject.Find("Main Camera");
		TURNSPEED = 0;
		BUTTONBACK = GameObject.Find ("BACK");
		BUTTONLEFT = GameObject.Find ("LEFT");
		BUTTONRIGHT = GameObject.Find ("RIGHT");
		// All three nav buttons start hidden; each digit of the string shows or hides one button.
		SHOWBUTTONS("000");
		// A zero-length tween sets both spike sets to local x -1; STARTBLOCKS later drives them to
		// -3.
		iTween.MoveTo(LEFTSPIKES, iTween.Hash("x",-1,"time",0f, "isLocal",true));
		iTween.MoveTo(RIGHTSPIKES, iTween.Hash("x",-1,"time",0f, "isLocal",true));
		TEMPvars = GameObject.Find("TEMPvars").GetComponent(typeof(tempvars)) as tempvars;
	}




	void Update() {

		// Runs before input handling so a held turn keeps rotating every frame.
		TURNCAMERA();

		if(VARS.TESTING == 1) { //keyboard for testing

			// Test shortcut: moves to position 3 and sets escaped, so a pending DIE call does
			// nothing.
			if (Input.GetKeyDown("1")) { //complete level
				VARS.CLICKSACTIVE = 1;
				VARS.CAMPOSITION = 3; //where you come out
				cameratools.Movetotarget("CAM3",VARS.camspeed); //cam to change to
				CLEARTEXT();
				escaped = true;
			}

			else if (Input.GetKeyDown("space")) { //reset
				VARS.resetALLVARS();
				print("ALL VARS RESET!!!!!!!!!!!!!");
			}
			
			else if (Input.GetKeyDown("9")) { //skip route
				if(loadclicked == false) {
					loadclicked = true;
					VARS.ENDLEVEL();
					print("LOAD NEXT LEVEL!!!!!!!!!!!!!");
				}
			}


		
		}	
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		// Hover checks are skipped while the camera moves. TURNCAMERA sets cameramoving during a
		// turn, so hints and clicks stop while turning.
		if (Physics.Raycast(ray, out hit)) { //use ray to check for mouse over stuff

			if(cameratools.cameramoving == false && VARS.INVOPEN == false && VARS.BGOPEN == 0  && VARS.CLICKSACTIVE == 1) { //stop mouse over when camera moving
				overSTUFF = hit.collider.name; //record what the mouse is over
				checkOVERS(); //do what needs to be done if overSTUFF is true with a click
			}

		}
		

		if(Input.GetMouseButtonDown(0)) { //rem down
			buttondown = 1;

		}
		if(Input.GetMouseButtonUp(0)) { //rem up
			buttondown = 0;

		}






		// A click counts only when the same gates as hover pass and the pointer is not over a UI
		// element, so UI clicks don't reach world colliders.
		if(Input.GetMouseButtonDown(0) && cameratools.cameramoving == false && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1 && Physics.Raycast(ray, out hit) && EventSystem.current.IsPointerOverGameObject() == false) {

			print("OBJECT CLICKED = "+hit.collider.name);
			clicked = hit.collider.name; //record what was clicked
			// Clears the hover text before dispatch so a stale hint doesn't stay up after the
			// action.
			CLEARTEXT();
			CHECKCLICKS();

		}

	
	}


	/// <summary>
	/// Each branch handles only the names valid at the current position. Unknown names, and
	/// positions with no branch (2, 9, 16), do nothing.
	/// </summary>
	public void CHECKCLICKS () {

		// goon is always true, so every comparison with it is just a test for true.
		var goon = true;

		if(VARS.CAMPOSITION == 1) {

			// The eyes respond only after STARTBLOCKS sets canopendoor, and each can be clicked
			// once.
			if (clicked == "lefteye" && lefteyeclicked == false && canopendoor == goon) {
				print ("LEFTEYE CLICKED");
				lefteyerenderer.enabled = true;
				lefteyeclicked = true;
				SFX.playCOLLECT();
			}

			else if (clicked == "righteye" && righteyeclicked == false && canopendoor == goon) {
				print ("RIGHTEYE CLICKED");
				righteyerenderer.enabled = true;
				righteyeclicked = true;
				SFX.playCOLLECT();
			}

			// Checked in the same call right after an eye click, so the second eye opens the door
			// at once. Setting escaped here cancels the DIE scheduled 9 s after STARTBLOCKS.
			if (lefteyeclicked == goon && righteyeclicked == goon && canopendoor == goon) {
				print ("OPEN THE DOOR AND MOVE ON");
				iTween.MoveBy(DOOR1, iTween.Hash("y",5f, "time",0.5f, "isLocal",true, "easetype","easeinQuad"));
				cameratools.Movetotarget("CAM3",VARS.camspeed*2);
				VARS.CAMPOSITION = 3;
				SFX.playWALK4();
				escaped = true;
				SFX.playQUICKDRAG();
			}



		} // END CAM 1



		else if (VARS.CAMPOSITION ==  3) {
		

			// Position 3 is the hub: left goes to 5, right to 10, chat to 4. The ifs are not
			// chained, but one click name matches at most one of them.
			if (clicked == "CHOOSELEFT") {
				print ("LEFT CLICKED");
				cameratools.Movetotarget("CAM5",VARS.camspeed);
				VARS.CAMPOSITION = 5;
				SFX.playWALK4();
				SHOWBUTTONS("010");
			}
			
			if (clicked == "CHOOSERIGHT") {
				print ("RIGHT CLICKED");
				cameratools.Movetotarget("CAM10",VARS.camspeed);
				VARS.CAMPOSITION = 10;
				SFX.playWALK4();
				SHOWBUTTONS("010");
			}
			
			if (clicked == "CHOOSECHAT") {
				print ("CHAT CLICKED");
				cameratools.Movetotarget("CAM4",VARS.camspeed);
				VARS.CAMPOSITION = 4;
				SFX.playFOOTSTEPS();
				SHOWBUTTONS("010");
				if(dude1dead == false) {
					talkbutton1.SetActive (true);
				}
				
			}

		}// END CAM3



		else if (VARS.CAMPOSITION ==  4) {

			if (clicked == "BACK") {
				print ("BAK CLICKED");
				cameratools.Movetotarget("CAM3",VARS.camspeed);
				VARS.CAMPOSITION = 3;
				SFX.playFOOTSTEPSREV();
				SHOWBUTTONS("000");
				if(dude1dead == false) {
					talkbutton1.SetActive (false);
				}
				
			}
			
			
			else if (clicked == "CHOOSECHAT" && dude1dead == false) {

				#region checkmurder
				// itemACTIVE 2 or 3 must be selected. The kill pays the one-time reward, then
				// CLEARITEM drops the active item back to 1.
				if(VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3) { //axe or machete

					dude1dead = true;
					talkbutton1.SetActive (false);

					print ("KILL DUDE");
					ADDREWARD(1);
					SHOWTEXTOBJECT.SHOWTEXTBAR("You killed the poor suffering wretch!",5);
					CLEARITEM();
					BLOODparticles.Play();
					SFX.playDIE1();
					GameObject.Find("MAN1").GetComponent<Animation>().Play("Die");

				}
				#endregion
			}

		}//cam 4



		else if (VARS.CAMPOSITION ==  5) { //cam5 = left

			// Moving to 6 hides the back button, so this route has no way back to the hub.
			if (clicked == "LEFT2") {
				print ("LEFT 2 CLICKED");
				cameratools.Movetotarget("CAM6",VARS.camspeed);
				VARS.CAMPOSITION = 6;
				SFX.playFOOTSTEPS();
				SHOWBUTTONS("000");
			}
			
			if (clicked == "BACK") {
				print ("BACK CLICKED");
				cameratools.Movetotarget("CAM3",VARS.camspeed);
				VARS.CAMPOSITION = 3;
				SFX.playFOOTSTEPSREV();
				SHOWBUTTONS("000");
				
			}

		}//cam5



		else if (VARS.CAMPOSITION ==  6) { //left 2

			// Only the axe (item 3) does anything here. The item is cleared 4 s later, while the
			// five-times-speed climb to CAM7 plays out.
			if(VARS.itemACTIVE == 3) { //axe

				if (clicked == "LEFT3") {
					print ("LEFT 3 CLIMB WITH AXE");
					cameratools.Movetotarget("CAM7",VARS.camspeed*5);
					VARS.CAMPOSITION = 7;
					SFX.playHOOK();
					SFX.playCLIMBWITHAXE();
					Invoke("CLEARITEM",4f);
				}

			}//end item

		}//end cam6



		else if (VARS.CAMPOSITION ==  7) { //cam7 = left3

			if (clicked == "LEFT4") {
					print ("LEFT 4 CLICKED");
					cameratools.Movetotarget("CAM8",VARS.camspeed*3);
					VARS.CAMPOSITION = 8;
					SFX.playFOOTSTEPS();
					SFX.playDEMONWALK();

					// Both demons move 28 local z units, over 13 s and 14 s. removeDEMONS runs at
					// 13 s, hides them both and unlocks canmove.
					iTween.MoveBy(demon1, iTween.Hash("z",28f,"time",13f, "isLocal",true, "easetype","linear"));
					iTween.MoveBy(demon2, iTween.Hash("z",28f,"time",14f, "isLocal",true, "easetype","linear"));
					Invoke("removeDEMONS",13f);
				}


			// && binds tighter than ||, so this reads (BOX3, lock not done, item 4) or (LID3, lock
			// not done, item 4).
			if(clicked == "BOX3" && VARS.lock3done == 0 && VARS.itemACTIVE == 4 || clicked == "LID3" && VARS.lock3done == 0 && VARS.itemACTIVE == 4) { 

				print ("LOCK BOX 3 CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(3,0.03f,6f);
				
			}



		}//end cam7



		else if (VARS.CAMPOSITION ==  8) { //left4

			// Needs canexit from the two switches. It records the LEFT route and ends the level 6
			// s later, after the CAM9 move.
			if (clicked == "EXIT" && canexit == goon) {
				print ("EXIT LEVEL HERE");
				cameratools.Movetotarget("CAM9",VARS.camspeed*6);
				VARS.CAMPOSITION = 9;
				SFX.playWALK4();
				VARS.ROUTE = "LEFT";
				Invoke("ENDLEVEL3",6);
			}

			// Each switch slides once, and only after the demons have gone.
			if (clicked == "SWITCH1" && canmove == goon && switch1 == false) {
				print ("SWITCH 1 CLICKED");
				switch1 = true;
				iTween.MoveBy(GameObject.Find("SWITCH1"), iTween.Hash("x",0.5f,"time",0.5f, "isLocal",true, "easetype","linear"));
				SFX.playUNLOCK1();
			}

			if (clicked == "SWITCH2" && canmove == goon && switch2 == false) {
				print ("SWITCH 1 CLICKED");
				switch2 = true;
				iTween.MoveBy(GameObject.Find("SWITCH2"), iTween.Hash("x",0.5f,"time",1f, "isLocal",true, "easetype","linear"));
				SFX.playUNLOCK1();
			}

			// Re-checked after every click at position 8. The canexit guard makes the lift move
			// only once, on the click that throws the second switch.
			if(switch1 == goon && switch2 == goon && canexit == false) {
				canexit = true;
				iTween.MoveBy(CUBESLIFT, iTween.Hash("z",-5,"time",1,"easetype","linear"));
				SFX.playQUICKDRAG();
			}

		}//end cam8



		else if (VARS.CAMPOSITION ==  10) { //right 1

			// With the axe the wall rises once and adds the secret score. Any other item only
			// plays the hit sound.
			if (clicked == "SECRETWALL1" && secret1opened == false && VARS.itemACTIVE == 3) { //axe
				print ("SECRET 1 OPENED");
				secret1opened = true;
				iTween.MoveBy(GameObject.Find("SECRETWALL1"), iTween.Hash("y",5,"time",2,"isLocal",true,"easetype","linear"));
				SFX.playAXEHIT();
				SFX.playQUICKDRAG();
				VARS.ADDSECRETSCORE();
				SFX.playSECRETMUSIC1();
			}

			if (clicked == "SECRETWALL1" && secret1opened == false && VARS.itemACTIVE != 3) { //not axe
				SFX.playAXEHIT();
			}
			
			if (clicked == "BACK") { //back
				print ("BACK CLICKED");
				cameratools.Movetotarget("CAM3",VARS.camspeed);
				VARS.CAMPOSITION = 3;
				SFX.playFOOTSTEPSREV();
				SHOWBUTTONS("000");
				
			}

			// Entering the tunnel starts a one-way chain 11 → 12 → 13 → 14 → 15, one click per
			// step, with tentacle animations at 11 and 14.
			if (clicked == "CHOOSETUNNEL") { //tunnel
				print ("TUNNEL CLICKED");
				cameratools.Movetotarget("CAM11",VARS.camspeed);
				VARS.CAMPOSITION = 11;
				SFX.playFOOTSTEPS();
				SHOWBUTTONS("000");
				GameObject.Find("tentacle1").GetComponent<Animation>().Play("wobble");
				SFX.playTENTACLE1();
			}

			// The same lockbox rule as box 3, for box 4 and its lid.
			if(clicked == "BOX4" && VARS.lock4done == 0 && VARS.itemACTIVE == 4 || clicked == "LID4" && VARS.lock4done == 0 && VARS.itemACTIVE == 4) { 
				
				print ("LOCK BOX 4 CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(4,0.03f,6f);

			}

		} // end cam10



		else if (VARS.CAMPOSITION ==  11) { //tunnel1

			if (clicked == "CHOOSE12") { //tunnel12
				print ("TUNNEL 12 CLICKED");
				cameratools.Movetotarget("CAM12",VARS.camspeed);
				VARS.CAMPOSITION = 12;
				SFX.playFOOTSTEPS();
			}

		} //end cam11



		else if (VARS.CAMPOSITION ==  12) { //tunnel2

			if (clicked == "CHOOSE13") { //tun13
				print ("TUNNEL 13 CLICKED");
				cameratools.Movetotarget("CAM13",VARS.camspeed);
				VARS.CAMPOSITION = 13;
				SFX.playFOOTSTEPS();
			}

		} //tunnel2



		else if (VARS.CAMPOSITION ==  13) { //tunnel 3

			if (clicked == "CHOOSE14") { //tun14
				print ("TUNNEL 14 CLICKED");
				cameratools.Movetotarget("CAM14",VARS.camspeed);
				VARS.CAMPOSITION = 14;
				SFX.playFOOTSTEPS();
				GameObject.Find("tentacle2").GetComponent<Animation>().Play("wobble");
				SFX.playTENTACLE1();
			}

		}//end tunnel3



		else if (VARS.CAMPOSITION ==  14) { //tunnel 4

			if (clicked == "CHOOSE15") { //tun15
				print ("TUNNEL 15 CLICKED");
				cameratools.Movetotarget("CAM15",VARS.camspeed);
				VARS.CAMPOSITION = 15;
				SFX.playFOOTSTEPS();
			}

		}//end tunnel4



		else if (VARS.CAMPOSITION ==  15) { //right 2



			// Exits only after allowexit has run, and not during an attack. It records the RIGHT
			// route and ends the level 4 s later.
			if (clicked == "CHOOSE16" && canexit == goon && attacking == false) {
				print ("LEVEL COMPLETE 16 CLICKED COMPLETE LEVEL");
				cameratools.Movetotarget("CAM16",VARS.camspeed*2);
				VARS.CAMPOSITION = 16;
				SFX.playFOOTSTEPS();
				VARS.ROUTE = "RIGHT";
				Invoke("ENDLEVEL3",4);
			}

			// Opening the door starts the ambush: door click at 0 s, jump1 at 2 s, attack1 at 3 s.
			if(clicked == "doorpuzzle1" && dooropened == false) {
				print ("OPEN DOOR PUZZLE AND ATTACKER");
				dooropened = true;
				iTween.MoveBy(GameObject.Find("doorpuzzle1"), iTween.Hash("y",5,"time",2,"isLocal",true,"easetype","linear"));
				SFX.playQUICKDRAG();
				Invoke("jump1",2f);
			}


			// While attacking, canexit is still false, so CHOOSE16 reaches only this branch. With
			// item 2 or 3 it kills the attacker; without one, the click does nothing.
			if (clicked == "CHOOSE16" &&  dooropened == goon && canexit == false && attacking == goon) {

				if(VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3) { //axe or machete

					print ("YOU KILL ENEMY");
					die1();
					BLOODparticles2.Play();
					CLEARITEM();
				
				}

			}


		} //end cam 15



	}//end checkclicks



	/// <summary>
	/// The second link of the ambush chain; it schedules attack1 one second after the jump
	/// animation starts.
	/// </summary>
	public void jump1 () {
		SFX.playATTACKJUMP();
		GameObject.Find("attacker1").GetComponent<Animation>().Play("JUMP");
		Invoke("attack1",1);
	}


	/// <summary>
	/// Starts the looping attack sound and animation and sets attacking, which enables the kill
	/// branch in CHECKCLICKS.
	/// </summary>
	public void attack1 () {

		attacking = true;
		cameratools.CamerashakeNOMOVE(0.02f,0.02f,0.02f,5);
		dooropened = true;
		SFX.playATTACKLOOP();
		GameObject.Find("attacker1").GetComponent<Animation>().Play("ATTACK");

	}

	/// <summary>
	/// Ends the attack loop, then allows the exit 2 s later, giving the death animation time before
	/// CHOOSE16 leaves the level.
	/// </summary>
	public void die1 () {

		attacking = false;
		SFX.stopATTACKLOOP();
		SFX.playATTACKDIE();
		GameObject.Find("attacker1").GetComponent<Animation>().Play("DIE");
		Invoke("allowexit",2);
	}
	
	public void allowexit () {
		canexit = true;
	}

	public void removepoints () {

	}



	/// <summary>
	/// Destroys the tempvars object, then lets VARS load the next level. It is reached by Invoke
	/// from both exit routes.
	/// </summary>
	public void ENDLEVEL3 () {
		print("LEVEL 3 ENDED");
		DESTROYTEMPVARS();
		VARS.ENDLEVEL();
	}



	/// <summary>
	/// Hover hints: each match sets VARS.DESCRIPTION and usually VARS.itemMODE. Later matches
	/// overwrite earlier ones, so position checks win over the nav hints.
	/// </summary>
	public void checkOVERS () {

		var goon = true;

		// Hovering HITQUAD clears the hint and resets itemMODE to 1.
		if(VARS.BGOPEN == 0 && overSTUFF == "HITQUAD") {
			VARS.DESCRIPTION = "";
			VARS.itemMODE = 1;
		}

		checkNAVOVERS();

		if(VARS.CAMPOSITION == 3) {

			if(overSTUFF == "CHOOSELEFT") {
				VARS.DESCRIPTION = "Head up the left corridor.";
				VARS.itemMODE = 4;
			}

			else if(overSTUFF == "CHOOSERIGHT") {
				VARS.DESCRIPTION = "Head to the right.";
				VARS.itemMODE = 5;
			}

			else if(overSTUFF == "CHOOSECHAT") {
				if(dude1dead == false) {
					VARS.DESCRIPTION = "Talk to the man.";
					VARS.itemMODE = 6;
				}
				else {
					VARS.DESCRIPTION = "Look at the man whose life you took.";
					VARS.itemMODE = 2;
				}
			}
		}

		// Only the description changes here; itemMODE keeps whatever value the hub hover last set.
		if(VARS.CAMPOSITION == 4) {
			if(overSTUFF == "CHOOSECHAT") {
				if(dude1dead == false) {
					VARS.DESCRIPTION = "A battered man sitting on the floor.";
				}
				else {
					VARS.DESCRIPTION = "He is dead. It was a mercy killing!";
				}
			}
		}


		if(VARS.CAMPOSITION == 5) {
			if(overSTUFF == "LEFT2") {
				VARS.DESCRIPTION = "Carry on? No turning back.";
				VARS.itemMODE = 2;
			}
		}


		if(VARS.CAMPOSITION == 6) {
			if(overSTUFF == "LEFT3") {
				VARS.DESCRIPTION = "Maybe I can scale this wall.";
				VARS.itemMODE = 2;
			}
		}

		if(VARS.CAMPOSITION == 7) {
			if(overSTUFF == "LEFT4") {
				VARS.DESCRIPTION = "Move to the end of the corridor.";
				VARS.itemMODE = 2;
			}
		}



		if(VARS.CAMPOSITION == 8) {

			// A switch hint appears only after the demons have gone and before that switch is
			// thrown.
			if(overSTUFF == "SWITCH1" && canmove == goon && switch1 == false) {
				VARS.DESCRIPTION = "Something is sticking out here.";
				VARS.itemMODE = 6;
			}
			else if(overSTUFF == "SWITCH2" && canmove == goon && switch2 == false) {
				VARS.DESCRIPTION = "A block is sticking out here.";
				VARS.itemMODE = 6;
			}

			else if(overSTUFF == "EXIT" && canmove == goon && canexit == goon) {
				VARS.DESCRIPTION = "Get the hell out of here before those things come back!";
				VARS.itemMODE = 2;
			}
		}



		if(VARS.CAMPOSITION == 9) {
			if(overSTUFF == "EXIT") {
				VARS.DESCRIPTION = "Enter the darkness.";
				VARS.itemMODE = 2;
			}
		}





		if(VARS.CAMPOSITION == 10) {
			if(overSTUFF == "CHOOSETUNNEL") {
				VARS.DESCRIPTION = "Go into the tunnel.";
				VARS.itemMODE = 2;
			}
		}


		if(VARS.CAMPOSITION == 11) {
			if(overSTUFF == "CHOOSE12") {
				VARS.DESCRIPTION = "Crawl into the tight tunnel.";
				VARS.itemMODE = 2;
			}
		}


		if(VARS.CAMPOSITION == 12) {
			if(overSTUFF == "CHOOSE13") {
				VARS.DESCRIPTION = "Crawl a little futher.";
				VARS.itemMODE = 2;
			}
		}


		if(VARS.CAMPOSITION == 13) {
			if(overSTUFF == "CHOOSE14") {
				VARS.DESCRIPTION = "Move on.";
				VARS.itemMODE = 2;
			}
		}


		if(VARS.CAMPOSITION == 14) {
			if(overSTUFF == "CHOOSE15") {
				VARS.DESCRIPTION = "Crawl forward.";
				VARS.itemMODE = 2;
			}
		}


		// The exit hint appears only once allowexit has run.
		if(VARS.CAMPOSITION == 15) {
			if(overSTUFF == "CHOOSE16" && canexit == goon) {
				VARS.DESCRIPTION = "Enter the darkness.";
				VARS.itemMODE = 2;
			}
		}





	}//checkoverclicks




	/// <summary>
	/// Runs 13 s after the LEFT4 move; setting canmove here unlocks the switches at position 8.
	/// </summary>
	public void removeDEMONS () {
		demon1.SetActive (false);
		demon2.SetActive (false);
		canmove = true;

	}



	/// <summary>
	/// Holding LEFT or RIGHT sets a fixed rate; release eases it off. Example: from 80 the rate
	/// drops 5 per frame (75, 70, … 0), so it stops after 16 frames.
	/// </summary>
	public void TURNCAMERA () {

		if(clicked == "LEFT" && buttondown == 1) {
			TDIRECTION = 1;
			TURNING = "LEFT";
			cameratools.cameramoving = true;
		}
		
		else if(clicked == "RIGHT" && buttondown == 1) {
			TDIRECTION = 2;
			TURNING = "RIGHT";
			cameratools.cameramoving = true;
		}

		else if (clicked == "LEFT" && buttondown == 0 || clicked == "RIGHT" && buttondown == 0) {
			direction = 0;
			clicked = "";
			TDIRECTION = 0;
			cameratools.cameramoving = false;
		}

		if(TDIRECTION == 1) {
			TURNSPEED = -80;
			MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
		}
		
		else if (TDIRECTION == 2) {
			TURNSPEED = 80;
			MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
		}

		else if (TDIRECTION == 0) {

			if(TURNING == "RIGHT" && TURNSPEED > 0) {
				TURNSPEED -= 5;
				MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
			}
			else if (TURNING == "LEFT" && TURNSPEED < 0) {
				TURNSPEED += 5;
				MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
			}
			else {
				TURNSPEED = 0;
			}

		}
	}



	/// <summary>
	/// Like BACKTOCAM, but it moves the camera with Movetotargetonly instead of Movetotarget.
	/// </summary>
	public void BACKTOCAMPOS (string camname, int camnum) {

		cameratools.Movetotargetonly(camname,VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}


	public void BACKTOCAM (string camname, int camnum) {

		cameratools.Movetotarget(camname,VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}


	/// <summary>
	/// Reads three characters in order left, back, right: "0" hides a button and any other
	/// character shows it. A string shorter than 3 makes Substring throw.
	/// </summary>
	public void  SHOWBUTTONS (string stuff) {
		
		
		
		string button1 = stuff.Substring( 0, 1 );
		string button2 = stuff.Substring( 1, 1 );
		string button3 = stuff.Substring( 2, 1 );
		
		if (button1 == "0") {
			BUTTONLEFT.SetActive (false);
		} else {  BUTTONLEFT.SetActive (true);  }
		
		if (button2 == "0") {
			BUTTONBACK.SetActive (false);
		} else {  BUTTONBACK.SetActive (true);  }
		
		if (button3 == "0") {
			BUTTONRIGHT.SetActive (false);
		} else {  BUTTONRIGHT.SetActive (true);  }
	}



	public void checkNAVOVERS () {

		if(overSTUFF == "LEFT") {
			VARS.DESCRIPTION = "Look left.";
			VARS.itemMODE = 4;
		}
		else if (overSTUFF == "RIGHT") {
			VARS.DESCRIPTION = "Look right.";
			VARS.itemMODE = 5;
		}

		else if (overSTUFF == "BACK") {
			VARS.DESCRIPTION = "Go back.";
			VARS.itemMODE = 3;
		}

	}


	public void CLEARTEXT () {
		VARS.itemMODE = 1;
		VARS.DESCRIPTION = "";
	}
	
	/// <summary>
	/// Unlike CLEARTEXT, this also resets the active item to 1, putting the used weapon or tool
	/// away.
	/// </summary>
	public void CLEARITEM () {
		VARS.itemACTIVE = 1;
		VARS.itemMODE = 1;
		VARS.DESCRIPTION = "";
	}




	/// <summary>
	/// Starts the crush trap: the blocks move 2.2 local units over 10 s, the spikes reach x -3 in 3
	/// s, and DIE runs at 9 s. The player must click both eyes before then.
	/// </summary>
	public void STARTBLOCKS () {
		canopendoor = true;
		SFX.playWALLCRUSH();
		iTween.MoveBy(LEFTBLOCK, iTween.Hash("x",-2.2f,"time",10, "isLocal",true, "easetype","easeinQuad"));
		iTween.MoveBy(RIGHTBLOCK, iTween.Hash("x",-2.2f,"time",10, "isLocal",true, "easetype","easeinQuad"));

		iTween.MoveTo(LEFTSPIKES, iTween.Hash("x",-3,"time",3, "isLocal",true, "easetype","easeinQuad"));
		iTween.MoveTo(RIGHTSPIKES, iTween.Hash("x",-3,"time",3, "isLocal",true, "easetype","easeinQuad"));

		Invoke ("DIE",9);
	}



	/// <summary>
	/// Does nothing if the door already opened. Otherwise it moves to position 2, which has no
	/// click branch, and reloads the scene 5 s later.
	/// </summary>
	public void DIE () {

		if(escaped == false) {
			VARS.saveTIME();
			canopendoor = false;
			SFX.playDIECRUSHED();
			cameratools.Movetotarget("CAM2",VARS.camspeed);
			VARS.CAMPOSITION = 2;
			SHOWTEXTOBJECT.SHOWTEXTBAR("You didn't make it out alive. Prepare to retry!",5);
			Invoke ("RETRYLEVEL",5);

			iTween.MoveTo(BLOOD1, iTween.Hash("z",2,"time",5, "easetype","easeinQuad"));
		}

	}


	public void DESTROYTEMPVARS () {
		TEMPvars.DESTROYVARS ();
	}

	/// <summary>
	/// Only reward 1 is handled: it adds 50 points once, with the flag kept on TEMPvars so a second
	/// kill gives nothing.
	/// </summary>
	public void ADDREWARD (int num) {

		if(TEMPvars.reward1 == 0 && num == 1) { //starting weapon
			VARS.ADDSCORE(50);
			TEMPvars.reward1 = 1;
			print ("SCORE ADDED = "+num);
		}


	}






	/// <summary>
	/// Reloads the current scene with the legacy Application.LoadLevel call, which runs Awake again
	/// and resets this script's fields.
	/// </summary>
	public void RETRYLEVEL () {
		Application.LoadLevel(Application.loadedLevel);
	}

}
