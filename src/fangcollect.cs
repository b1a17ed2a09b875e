/*
 * Handles clicking on collectible fang objects and hides fangs that were already collected. Each
 * instance watches the mouse every frame; on a qualifying left-button release it ray-casts from
 * the main camera and hands the hit collider's name to checkClicks. checkClicks matches that name
 * against the instance's own ID, level and camera position, then marks the fang as taken in the
 * shared globalvars component, saves it to PlayerPrefs, gives feedback and destroys itself. Main
 * looks up the shared components by object name and schedules checkFANGS, which removes fangs
 * whose flags are already set for the current level.
 */
using UnityEngine;
using UnityEngine.UI; 

[System.Serializable]
public class fangcollect : MonoBehaviour
{
	/// <summary>
	/// Shared game state on the ROOT object: per-fang flags (0 or 1), the running fang count, level
	/// number, camera position and input-blocking flags. It is both read and written here.
	/// </summary>
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SOUND;
	private SHOWSOMETEXT SHOWTEXT;
	/// <summary>
	/// ID must pair with a collider named "FANG" plus the same number, for example ID 7 with
	/// "FANG7". CAM is the camera position at which the click is accepted.
	/// </summary>
	public int ID;
	public int CAM;
	
	private GameObject overTEXTbox;
	
	/// <summary>
	/// Reused every frame so no new ray or hit result is allocated per click.
	/// </summary>
	private Ray ray  ;
	private RaycastHit hit ;
	
	private object overStuff ;
	/// <summary>
	/// Holds the clicked collider's name as an object. object.Equals compares it with the string
	/// literals by value, not by reference.
	/// </summary>
	private object clicked ;

	/// <summary>
	/// Every fangcollect instance runs this and receives the same click. Only the instance whose
	/// ID, name, level and camera position all match in checkClicks acts on it.
	/// </summary>
	public virtual void LateUpdate () {
		ray = Camera.main.ScreenPointToRay(Input.mousePosition) ;
		// A click counts only on left-button release while the camera is still, the inventory is
		// closed, BGOPEN is 0 and CLICKSACTIVE is 1. Physics.Raycast is last, so it runs only when
		// every other test has passed.
		if (Input.GetMouseButtonUp(0) && !cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1  && Physics.Raycast(ray, out hit)) {
			clicked = hit.collider.name ;
			checkClicks();
		}
	}
	
	/// <summary>
	/// Called after fangsgot has already been incremented, so the message shows the new total. For
	/// example, the third fang reads "YOU NOW HAVE 3 OF 20". It also plays the collect sound and
	/// adds 50 to the score through ADDSCORENOPOPUP.
	/// </summary>
	public virtual void FANGCOLLECTED () {
		print("FANG COLLECTED") ;
		print(("FANGS GOT = "+VARS.fangsgot));
		SHOWTEXT.SHOWTEXTBAR(("YOU HAVE COLLECTED A VALUABLE SNAKE FANG. YOU NOW HAVE "+VARS.fangsgot+" OF 20."),4) ;
		SOUND.playCOLLECT();
		VARS.ADDSCORENOPOPUP(50);
	}
	
	/// <summary>
	/// Each branch tests four things: the instance ID, the clicked name, that VARS.CAMPOSITION
	/// equals CAM, and that the fang's flag is still 0. The flag test stops a second click from
	/// counting the same fang twice. IDs 1 and 2 are accepted on any level, and the others only
	/// inside their LEVELNUM block.
	/// </summary>
	public virtual void checkClicks  () {
		if ((ID == 1) && (object.Equals(clicked, "FANG1")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang1got == 0)) {
			// The steps run in a fixed order. The in-memory flag and count change first.
			// PlayerPrefs then stores both the flag and the new total and saves immediately, so
			// the pickup survives a quit. Feedback comes next, and the object is destroyed last.
			VARS.fang1got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang1got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			// Unity destroys the object at the end of the frame, so the remaining branches still
			// run this call. They fail because the ID no longer matches.
			Destroy(this.gameObject);
		}
		if ((ID == 2) && (object.Equals(clicked, "FANG2")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang2got == 0)) {
			VARS.fang2got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang2got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		}
		
		
		// Fangs 3 and 4 are accepted only when LEVELNUM is 3. Elsewhere a click on them does
		// nothing, even if the name and ID match.
		if ((VARS.LEVELNUM == 3)) {
		if ((ID == 3) && (object.Equals(clicked, "FANG3")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang3got == 0)) {
			VARS.fang3got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang3got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		}
		if ((ID == 4) && (object.Equals(clicked, "FANG4")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang4got == 0)) {
			VARS.fang4got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang4got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		}
		}
		
		if ((VARS.LEVELNUM == 4)) {
		// Inside this level block the branches form an else-if chain, so at most one runs per
		// click. A single instance could match only one ID anyway.
		if ((ID == 10) && (object.Equals(clicked, "FANG10")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang10got == 0)) {
			VARS.fang10got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang10got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 11) && (object.Equals(clicked, "FANG11")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang11got == 0)) {
			VARS.fang11got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang11got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 12) && (object.Equals(clicked, "FANG12")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang12got == 0)) {
			VARS.fang12got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang12got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 13) && (object.Equals(clicked, "FANG13")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang13got == 0)) {
			VARS.fang13got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang13got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 14) && (object.Equals(clicked, "FANG14")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang14got == 0)) {
			VARS.fang14got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang14got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 15) && (object.Equals(clicked, "FANG15")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang15got == 0)) {
			VARS.fang15got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang15got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		}
		}
		
		// Level 5 owns fangs 5 through 9. This breaks the numeric order used for levels 3 and 4.
		if ((VARS.LEVELNUM == 5)) {
		if ((ID == 5) && (object.Equals(clicked, "FANG5")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang5got == 0)) {
			VARS.fang5got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang5got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 6) && (object.Equals(clicked, "FANG6")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang6got == 0)) {
			VARS.fang6got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang6got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 7) && (object.Equals(clicked, "FANG7")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang7got == 0)) {
			VARS.fang7got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang7got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 8) && (object.Equals(clicked, "FANG8")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang8got == 0)) {
			VARS.fang8got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang8got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 9) && (object.Equals(clicked, "FANG9")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang9got == 0)) {
			VARS.fang9got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang9got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		}
		}
		
		// Level 6 owns fangs 16 through 20, which brings the fangs checked in this method to 20,
		// matching the "OF 20" in the message.
		if ((VARS.LEVELNUM == 6)) {
		if ((ID == 16) && (object.Equals(clicked, "FANG16")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang16got == 0)) {
			VARS.fang16got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang16got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 17) && (object.Equals(clicked, "FANG17")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang17got == 0)) {
			VARS.fang17got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang17got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 18) && (object.Equals(clicked, "FANG18")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang18got == 0)) {
			VARS.fang18got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang18got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 19) && (object.Equals(clicked, "FANG19")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang19got == 0)) {
			VARS.fang19got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang19got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		} else if ((ID == 20) && (object.Equals(clicked, "FANG20")) && (VARS.CAMPOSITION == CAM)  && (VARS.fang20got == 0)) {
			VARS.fang20got = 1 ;
			VARS.fangsgot = (VARS.fangsgot + 1) ;
			PlayerPrefs.SetInt("fang20got" ,1);
			PlayerPrefs.SetInt("fangsgot" ,VARS.fangsgot);
			PlayerPrefs.Save() ;
			FANGCOLLECTED();
			SOUND.playTAKE();
			Destroy(this.gameObject);
		}
		}
	}
	
	/// <summary>
	/// Removes scene objects for fangs whose flag is already 1, looking them up by object name for
	/// the current LEVELNUM only. Level 1 checks only FANG1 and level 2 only FANG2, while level 4
	/// checks FANG10 to FANG15. A name that is missing from the scene is skipped by the null test.
	/// </summary>
	public virtual void checkFANGS() {
		if ((VARS.LEVELNUM == 1)) {
			if (((VARS.fang1got == 1) && (GameObject.Find("FANG1") != null))) {
				Destroy(GameObject.Find("FANG1")) ;
			}
		}  else if ((VARS.LEVELNUM == 2)) {
			if (((VARS.fang2got == 1) && (GameObject.Find("FANG2") != null))) {
				Destroy(GameObject.Find("FANG2")) ;
			}
		}  else if ((VARS.LEVELNUM == 3)) {
			if (((VARS.fang3got == 1) && (GameObject.Find("FANG3") != null))) {
				Destroy(GameObject.Find("FANG3")) ;
			}
			if (((VARS.fang4got == 1) && (GameObject.Find("FANG4") != null))) {
				Destroy(GameObject.Find("FANG4")) ;
			}
		} else if ((VARS.LEVELNUM == 4)) {
			if (((VARS.fang10got == 1) && (GameObject.Find("FANG10") != null))) {
				Destroy(GameObject.Find("FANG10")) ;
			}
			if (((VARS.fang11got == 1) && (GameObject.Find("FANG11") != null))) {
				Destroy(GameObject.Find("FANG11")) ;
			}
			if (((VARS.fang12got == 1) && (GameObject.Find("FANG12") != null))) {
				Destroy(GameObject.Find("FANG12")) ;
			}
			if (((VARS.fang13got == 1) && (GameObject.Find("FANG13") != null))) {
				Destroy(GameObject.Find("FANG13")) ;
			}
			if (((VARS.fang14got == 1) && (GameObject.Find("FANG14") != null))) {
				Destroy(GameObject.Find("FANG14")) ;
			}
			if (((VARS.fang15got == 1) && (GameObject.Find("FANG15") != null))) {
				Destroy(GameObject.Find("FANG15")) ;
			}
		}
		
		else if ((VARS.LEVELNUM == 5)) {
			if (((VARS.fang5got == 1) && (GameObject.Find("FANG5") != null))) {
				Destroy(GameObject.Find("FANG5")) ;
			}
			if (((VARS.fang6got == 1) && (GameObject.Find("FANG6") != null))) {
				Destroy(GameObject.Find("FANG6")) ;
			}
			if (((VARS.fang7got == 1) && (GameObject.Find("FANG7") != null))) {
				Destroy(GameObject.Find("FANG7")) ;
			}
			if (((VARS.fang8got == 1) && (GameObject.Find("FANG8") != null))) {
				Destroy(GameObject.Find("FANG8")) ;
			}
			if (((VARS.fang9got == 1) && (GameObject.Find("FANG9") != null))) {
				Destroy(GameObject.Find("FANG9")) ;
			}
		}
		
		else if ((VARS.LEVELNUM == 6)) {
			if (((VARS.fang16got == 1) && (GameObject.Find("FANG16") != null))) {
				Destroy(GameObject.Find("FANG16")) ;
			}
			if (((VARS.fang17got == 1) && (GameObject.Find("FANG17") != null))) {
				Destroy(GameObject.Find("FANG17")) ;
			}
			if (((VARS.fang18got == 1) && (GameObject.Find("FANG18") != null))) {
				Destroy(GameObject.Find("FANG18")) ;
			}
			if (((VARS.fang19got == 1) && (GameObject.Find("FANG19") != null))) {
				Destroy(GameObject.Find("FANG19")) ;
			}
			if (((VARS.fang20got == 1) && (GameObject.Find("FANG20") != null))) {
				Destroy(GameObject.Find("FANG20")) ;
			}
		}
	}
	
	/// <summary>
	/// Finds ROOT, MAINPANEL and OVERTEXT by name. A rename of any of these objects leaves the
	/// matching field null, and LateUpdate or checkClicks will then fail on first use.
	/// </summary>
	public virtual void  Main () {
		VARS = ((globalvars)(GameObject.Find("ROOT").GetComponent(typeof(globalvars))));
		cameratools = ((cameramovetools)(GameObject.Find("ROOT").GetComponent(typeof(cameramovetools))));
		SOUND = ((audiomanager)(GameObject.Find("ROOT").GetComponent(typeof(audiomanager))));
		SHOWTEXT = ((SHOWSOMETEXT)(GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT))));
		overTEXTbox = GameObject.Find("OVERTEXT");
		// The method is named by string, so renaming checkFANGS breaks this call without a compile
		// error. The 0.5 second delay runs the cleanup after this setup.
		Invoke ("checkFANGS",0.5f);
	}
}
