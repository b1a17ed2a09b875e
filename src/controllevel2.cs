/// <summary>
/// Runs level 2 as a chain of camera positions that the player moves through by clicking named
/// colliders. Main collects the shared globalvars, camera, audio and lock-pick components from ROOT
/// and resets the position to 1. STARTLEVEL2 then shows the intro text and saves progress. Each
/// frame Update turns the camera while LEFT or RIGHT is held, and writes hover text through
/// checkOVERS. A click sends the collider name to the handler for the current VARS.CAMPOSITION. The
/// handlers advance positions 1 to 8 in order, and position 2 can step back to 1.
/// </summary>
[System.Serializable]
public class controllevel2 : UnityEngine.MonoBehaviour {
	private globalvars global;
	private globalvars VARS;
	private cameramovetools cameratools = default(cameramovetools);
	private audiomanager SFX;
	private lockpickstuff PICK = default(lockpickstuff);
	public string TEXTSTRING;
	private UnityEngine.GameObject ghook1;
	private UnityEngine.GameObject demon2;
	/// <summary>
	/// Only removeDEMON2 sets this. Until then, cam5clicks won't move on and the HMOVE2 hover text
	/// warns instead.
	/// </summary>
	private bool canmove = false;
	public UnityEngine.ParticleSystem GHOOK1particles;
	public UnityEngine.ParticleSystem GSMOKE2particles;
	public SHOWSOMETEXT SHOWTEXTOBJECT;
	private int backcode = 0;
	/// <summary>
	/// Tracked whatever the click gating says, so a release always stops a camera turn.
	/// </summary>
	private int buttondown = 0;
	private UnityEngine.Ray ray = default(UnityEngine.Ray);
	private UnityEngine.RaycastHit hit = default(UnityEngine.RaycastHit);
	private System.String clicked;
	private System.String overSTUFF;
	private bool loadclicked = false;
	public UnityEngine.GameObject MAINCAMERA;
	public float TURNSPEED = 0;
	public int TDIRECTION = 0;
	/// <summary>
	/// The last turn direction, kept after release so TURNCAMERA knows which way to ease TURNSPEED
	/// back to 0.
	/// </summary>
	public string TURNING = "NONE";
	public int direction = 0;
	public UnityEngine.GameObject BUTTONBACK;
	public UnityEngine.GameObject BUTTONLEFT;
	public UnityEngine.GameObject BUTTONRIGHT;
	/// <summary>
	/// Main calls this 0.1 seconds after setup. It shows the intro message, whose paragraphs are
	/// separated by blank lines. It then records level 2, room 1 in both VARS and PlayerPrefs and
	/// saves.
	/// </summary>
	public virtual void STARTLEVEL2(){
		SFX.playMUSIC1();
		TEXTSTRING = "I have no idea what just happened to me. I felt as though I was killed and reborn in the space of a second that lasted an eternity.\n\n";
		TEXTSTRING = TEXTSTRING + "My very form was turned inside out over 360 degrees on every axis; impossible to visualize unless you have just been through it.\n\n";
		TEXTSTRING = TEXTSTRING + "A feeling of expansion in every direction, a feeling of every temperature on the scale, a feeling of love and loss so great that I feel an overwhelming need to weep!\n\n";
		TEXTSTRING = TEXTSTRING + "The sense that something immeasurably loathsome was watching me, controlling me and pulling me into this place was undeniable.\n\n";
		TEXTSTRING = TEXTSTRING + "I don't know where I am or what I have done but I have to deal with this situation.";
		VARS.SHOWTEXTMESSAGE(TEXTSTRING);
		VARS.LEVELNUM = 2;
		UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 2);
		VARS.ROOM = 1;
		UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
		UnityEngine.PlayerPrefs.Save();
	}
	public virtual void Update(){
		TURNCAMERA();
		// Testing keys: 1 jumps to position 3, space resets the shared vars, and 9 ends the level.
		// The loadclicked latch means repeated presses of 9 end the level only once.
		if (VARS.TESTING == 1) {
			if (UnityEngine.Input.GetKeyDown("1")) {
				VARS.CAMPOSITION = 3;
				cameratools.Movetotarget("CAM3", VARS.camspeed);
				CLEARTEXT();
			} else {
				if (UnityEngine.Input.GetKeyDown("space")) {
					VARS.resetALLVARS();
					UnityEngine.MonoBehaviour.print("ALL VARS RESET!!!!!!!!!!!!!");
				} else {
					if (UnityEngine.Input.GetKeyDown("9") && loadclicked==false) {
						loadclicked = true;
						VARS.ENDLEVEL();
						UnityEngine.MonoBehaviour.print("LOAD NEXT LEVEL!!!!!!!!!!!!!");
					}
				}
			}
		}
		ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		// Hover and click handling are both paused while the camera moves, the inventory or BGOPEN
		// panel is open, or CLICKSACTIVE is not 1. A click also needs the pointer to be off any UI
		// element.
		if (UnityEngine.Physics.Raycast(ray, out hit) && cameratools.cameramoving==false && VARS.INVOPEN==false && VARS.BGOPEN==0 && VARS.CLICKSACTIVE==1) {
			overSTUFF = hit.collider.name;
			checkOVERS();
		}
		// buttondown changes after TURNCAMERA has already run this frame, so a turn starts and
		// stops one frame after the press or release.
		if (UnityEngine.Input.GetMouseButtonDown(0)) {
			buttondown = 1;
		}
		if (UnityEngine.Input.GetMouseButtonUp(0)) {
			buttondown = 0;
		}
		if (UnityEngine.Input.GetMouseButtonDown(0) && cameratools.cameramoving==false && VARS.INVOPEN==false && VARS.BGOPEN==0 && VARS.CLICKSACTIVE==1 && UnityEngine.Physics.Raycast(ray, out hit)&&UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject( )==false) {
			UnityEngine.MonoBehaviour.print("OBJECT CLICKED = " + hit.collider.name);
			clicked = hit.collider.name;
			CLEARTEXT();
			// Only one handler runs per click, so a handler that raises CAMPOSITION doesn't
			// cascade into the next handler on the same click. Positions of 8 and above have no
			// handler.
			if (VARS.CAMPOSITION == 1) {
				cam1clicks();
			} else {
				if (VARS.CAMPOSITION == 2) {
					cam2clicks();
				} else {
					if (VARS.CAMPOSITION == 3) {
						cam3clicks();
					} else {
						if (VARS.CAMPOSITION == 4) {
							cam4clicks();
						} else {
							if (VARS.CAMPOSITION == 5) {
								cam5clicks();
							} else {
								if (VARS.CAMPOSITION == 6) {
									cam6clicks();
								} else {
									if (VARS.CAMPOSITION == 7) {
										cam7clicks();
									}
								}
							}
						}
					}
				}
			}
		}
	}
	public virtual void cam1clicks(){
		if (VARS.CAMPOSITION == 1) {
			if (clicked=="CLIMB") {
				UnityEngine.MonoBehaviour.print("MOVE TO CLIMB");
				cameratools.Movetotarget("CAM2", VARS.camspeed);
				VARS.CAMPOSITION = 2;
				SHOWBUTTONS("010");
				SFX.playFOOTSTEPS();
			}
			// This check is separate from CLIMB. Lock picking starts only while lock2done is 0 and
			// itemACTIVE is 4.
			if (clicked=="BOX2" && VARS.lock2done==0 && VARS.itemACTIVE==4) {
				UnityEngine.MonoBehaviour.print("LOCK BOX 2 CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(2, 0.04f, 3);
			}
		}
	}
	public virtual void cam2clicks(){
		if (VARS.CAMPOSITION == 2) {
			if (clicked=="BACK") {
				UnityEngine.MonoBehaviour.print("BACK FROM 2");
				SHOWBUTTONS("101");
				BACKTOCAMPOS("CAM1", 1);
				VARS.SHOWTEXTBAR(5f, "There must be a way up there using my tools.");
			}
			// Climbing needs itemACTIVE 5. On success, the active item and item mode return to 1
			// and the hook is shown. iTween then animates the hook from y 0 to its placed position
			// while the camera moves at double speed.
			if (clicked=="CLIMB" && VARS.itemACTIVE==5) {
				UnityEngine.MonoBehaviour.print("CLIMB UP GRAPPLE HOOK");
				cameratools.Movetotarget("CAM3", VARS.camspeed * 2);
				VARS.CAMPOSITION = 3;
				SHOWBUTTONS("000");
				VARS.itemACTIVE = 1;
				VARS.itemMODE = 1;
				ghook1.SetActive(true);
				iTween.MoveFrom(ghook1,iTween.Hash(new object[]{"y",0,"time",0.5f}));
				SFX.playHOOK();
				GHOOK1particles.Play();
			}
		}
	}
	public virtual void cam3clicks(){
		if (VARS.CAMPOSITION == 3) {
			if (clicked=="HCLIMB") {
				UnityEngine.MonoBehaviour.print("CLIMB UP TOP");
				cameratools.Movetotarget("CAM4", VARS.camspeed);
				VARS.CAMPOSITION = 4;
				SFX.playCLIMB4();
			}
		}
	}
	public virtual void cam4clicks(){
		if (VARS.CAMPOSITION == 4) {
			if (clicked=="HMOVE1") {
				UnityEngine.MonoBehaviour.print("MOVE 1");
				cameratools.Movetotarget("CAM5", VARS.camspeed);
				VARS.CAMPOSITION = 5;
				SFX.playFOOTSTEPS();
				SFX.playDEMONWALK();
				// The demon walks toward x 8 over 30 seconds. The camera shakes after 1 second,
				// and after 8 seconds removeDEMON2 hides the demon and unlocks position 5.
				iTween.MoveTo(demon2,iTween.Hash(new object[]{"x",8,"time",30}));
				Invoke("removeDEMON2",8);
				Invoke("shakeshit",1);
				GSMOKE2particles.Play();
			}
		}
	}
	public virtual void shakeshit(){
		cameratools.Camerashake(0.01f, 0.01f, 0.01f, 4);
	}
	public virtual void removeDEMON2(){
		UnityEngine.MonoBehaviour.print("REMOVE DEMOn 2");
		demon2.SetActive(false);
		canmove = true;
	}
	public virtual void cam5clicks(){
		// HMOVE2 clicks do nothing here until removeDEMON2 has run, 8 seconds after leaving
		// position 4.
		if (VARS.CAMPOSITION == 5 && clicked=="HMOVE2" && canmove==true) {
			UnityEngine.MonoBehaviour.print("MOVE 2");
			cameratools.Movetotarget("CAM6", VARS.camspeed);
			VARS.CAMPOSITION = 6;
			SFX.playFOOTSTEPS();
		}
	}
	public virtual void cam6clicks(){
		if (VARS.CAMPOSITION == 6) {
			if (clicked=="HMOVE2") {
				UnityEngine.MonoBehaviour.print("MOVE 3");
				cameratools.Movetotarget("CAM7", VARS.camspeed * 4);
				VARS.CAMPOSITION = 7;
				SFX.playWALK4();
			}
		}
	}
	public virtual void cam7clicks(){
		if (VARS.CAMPOSITION == 7) {
			if (clicked=="HMOVE3") {
				UnityEngine.MonoBehaviour.print("CLICKED END LEVEL");
				cameratools.Movetotarget("CAM8", VARS.camspeed * 4);
				VARS.CAMPOSITION = 8;
				SFX.playWALK4();
				// ENDLEVEL2 hands off to VARS.ENDLEVEL six seconds after the last move starts.
				Invoke("ENDLEVEL2",6);
			}
		}
	}
	public virtual void ENDLEVEL2(){
		UnityEngine.MonoBehaviour.print("LEVEL 2 ENDED");
		VARS.ENDLEVEL();
	}
	/// <summary>
	/// Later matches overwrite earlier ones, so the per-position checks win over checkNAVOVERS for
	/// a shared name. A name with no match leaves the previous DESCRIPTION and itemMODE in place.
	/// </summary>
	public virtual void checkOVERS(){
		if (VARS.BGOPEN==0 && overSTUFF=="HITQUAD") {
			VARS.DESCRIPTION = string.Empty;
			VARS.itemMODE = 1;
		}
		checkNAVOVERS();
		if (VARS.CAMPOSITION == 1) {
			if (overSTUFF=="CLIMB") {
				VARS.DESCRIPTION = "Looks like a shaft heading upwards.";
				VARS.itemMODE = 2;
			} else {
				if (overSTUFF=="gem4") {
					VARS.DESCRIPTION = "A sparking red gem.";
					VARS.itemMODE = 6;
				} else {
					if (overSTUFF=="NOTE4") {
						VARS.DESCRIPTION = "Some kind of note.";
						VARS.itemMODE = 6;
					} else {
						if (overSTUFF=="BOX2") {
							VARS.DESCRIPTION = "A locked box.";
							VARS.itemMODE = 6;
						} else {
							if (overSTUFF=="DISK6") {
								VARS.DESCRIPTION = "Another golden key disk.";
								VARS.itemMODE = 6;
							}
						}
					}
				}
			}
		} else {
			if (VARS.CAMPOSITION == 2) {
				if (overSTUFF=="CLIMB") {
					VARS.DESCRIPTION = "Maybe I can get up there somehow.";
					VARS.itemMODE = 2;
				}
			} else {
				if (VARS.CAMPOSITION == 3) {
					if (overSTUFF=="HCLIMB") {
						VARS.DESCRIPTION = "Pull myself up.";
						VARS.itemMODE = 2;
					}
				} else {
					if (VARS.CAMPOSITION == 4) {
						if (overSTUFF=="HMOVE1") {
							VARS.DESCRIPTION = "Head forward.";
							VARS.itemMODE = 2;
						} else {
							if (overSTUFF=="FANG2") {
								VARS.DESCRIPTION = "A large snake tooth.";
								VARS.itemMODE = 6;
							}
						}
					} else {
						if (VARS.CAMPOSITION == 5) {
							if (overSTUFF=="HMOVE2") {
								if (canmove==false) {
									VARS.DESCRIPTION = "What the hell is that thing?";
									VARS.itemMODE = 1;
								} else {
									VARS.DESCRIPTION = "Move.";
									VARS.itemMODE = 2;
								}
							} else {
								if (overSTUFF=="DISK6") {
									VARS.DESCRIPTION = "Another golden key disk.";
									VARS.itemMODE = 6;
								}
							}
						} else {
							if (VARS.CAMPOSITION == 6) {
								if (overSTUFF=="HMOVE2") {
									VARS.DESCRIPTION = "Go down here.";
									VARS.itemMODE = 5;
								} else {
									if (overSTUFF=="HOVER2") {
										VARS.DESCRIPTION = "There is no way in hell I am going down there!";
										VARS.itemMODE = 1;
									}
								}
							} else {
								if (VARS.CAMPOSITION == 7) {
									if (overSTUFF=="HMOVE3") {
										VARS.DESCRIPTION = "Enter the darkness.";
										VARS.itemMODE = 2;
									}
								}
							}
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// While a click on LEFT or RIGHT is held, the main camera rotates about its up axis at 80
	/// degrees per second, negative for left. cameramoving is set meanwhile, so hover and clicks
	/// pause. On release, clicked is cleared, TDIRECTION drops to 0, and TURNSPEED eases back by 5
	/// each frame. After a right turn the speed runs 80, 75, and so on, reaching 0 after 16 frames,
	/// so the coast time depends on frame rate.
	/// </summary>
	public virtual void TURNCAMERA(){
		if (clicked=="LEFT" && buttondown==1) {
			TDIRECTION = 1;
			TURNING = "LEFT";
			cameratools.cameramoving = true;
		} else {
			if (clicked=="RIGHT" && buttondown==1) {
				TDIRECTION = 2;
				TURNING = "RIGHT";
				cameratools.cameramoving = true;
			} else {
				if ((clicked=="LEFT" && buttondown==0) || (clicked=="RIGHT" && buttondown==0)) {
					direction = 0;
					clicked = string.Empty;
					TDIRECTION = 0;
					cameratools.cameramoving = false;
				}
			}
		}
		if (TDIRECTION == 1) {
			TURNSPEED = -80;
			MAINCAMERA.transform.Rotate(UnityEngine.Vector3.up * TURNSPEED * UnityEngine.Time.deltaTime);
		} else {
			if (TDIRECTION == 2) {
				TURNSPEED = 80;
				MAINCAMERA.transform.Rotate(UnityEngine.Vector3.up * TURNSPEED * UnityEngine.Time.deltaTime);
			} else {
				if (TDIRECTION == 0) {
					if (TURNING=="RIGHT" && TURNSPEED > 0) {
						TURNSPEED -= 5;
						MAINCAMERA.transform.Rotate(UnityEngine.Vector3.up * TURNSPEED * UnityEngine.Time.deltaTime);
					} else {
						if (TURNING=="LEFT" && TURNSPEED < 0) {
							TURNSPEED += 5;
							MAINCAMERA.transform.Rotate(UnityEngine.Vector3.up * TURNSPEED * UnityEngine.Time.deltaTime);
						} else {
							TURNSPEED = 0;
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// BACKTOCAMPOS and BACKTOCAM differ only in which cameratools move call they make.
	/// </summary>
	public virtual void BACKTOCAMPOS(string camname, int camnum){
		cameratools.Movetotargetonly(camname, VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}
	public virtual void BACKTOCAM(string camname, int camnum){
		cameratools.Movetotarget(camname, VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}
	/// <summary>
	/// Reads three characters for left, back and right, in that order. "0" hides a button and any
	/// other character shows it, so "101" shows left and right and hides back. Fewer than three
	/// characters makes Substring throw.
	/// </summary>
	public virtual void SHOWBUTTONS(string stuff){
		string leftflag = stuff.Substring(0,1);
		if (leftflag == "0") {
			BUTTONLEFT.SetActive(false);
		} else {
			BUTTONLEFT.SetActive(true);
		}
		string backflag = stuff.Substring(1,1);
		if (backflag == "0") {
			BUTTONBACK.SetActive(false);
		} else {
			BUTTONBACK.SetActive(true);
		}
		string rightflag = stuff.Substring(2,1);
		if (rightflag == "0") {
			BUTTONRIGHT.SetActive(false);
		} else {
			BUTTONRIGHT.SetActive(true);
		}
	}
	public virtual void checkNAVOVERS(){
		if (overSTUFF=="LEFT") {
			VARS.DESCRIPTION = "Look left.";
			VARS.itemMODE = 4;
		} else {
			if (overSTUFF=="RIGHT") {
				VARS.DESCRIPTION = "Look right.";
				VARS.itemMODE = 5;
			} else {
				if (overSTUFF=="BACK") {
					VARS.DESCRIPTION = "Go back.";
					VARS.itemMODE = 3;
				}
			}
		}
	}
	public virtual void CLEARTEXT(){
		VARS.itemMODE = 1;
		VARS.DESCRIPTION = string.Empty;
	}
	/// <summary>
	/// Must run before Update and the handlers, which all use VARS, cameratools and SFX. global and
	/// VARS refer to the same component. The level restarts at camera position 1 with left and
	/// right shown and canmove cleared.
	/// </summary>
	public virtual void Main(){
		global = (globalvars)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		VARS = (globalvars)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		PICK = (lockpickstuff)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(lockpickstuff));
		Invoke("STARTLEVEL2",0.1f);
		// GameObject.Find skips inactive objects, so the hook is found before being hidden.
		// cam2clicks later uses this stored reference to show it again.
		ghook1 = UnityEngine.GameObject.Find("grapplinghook1");
		ghook1.SetActive(false);
		demon2 = UnityEngine.GameObject.Find("DEMON2");
		canmove = false;
		GHOOK1particles = UnityEngine.GameObject.Find("GSMOKE").GetComponent<UnityEngine.ParticleSystem>();
		GSMOKE2particles = UnityEngine.GameObject.Find("GSMOKE2").GetComponent<UnityEngine.ParticleSystem>();
		SHOWTEXTOBJECT = (SHOWSOMETEXT)UnityEngine.GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));
		backcode = 1;
		buttondown = 0;
		VARS.CAMNAME = "CAM1";
		VARS.CAMPOSITION = 1;
		VARS.LEVELNUM = 2;
		VARS.ROOM = 1;
		loadclicked = false;
		MAINCAMERA = UnityEngine.GameObject.Find("Main Camera");
		TURNSPEED = 0;
		BUTTONBACK = UnityEngine.GameObject.Find("BACK");
		BUTTONLEFT = UnityEngine.GameObject.Find("LEFT");
		BUTTONRIGHT = UnityEngine.GameObject.Find("RIGHT");
		SHOWBUTTONS("101");
	}
}
