/*
 * Sits on a collectible key disk. On mouse release over it, it raycasts again and checks three
 * things: the hit name matches this instance's ID, the current level, and camera position CAM. If
 * they all match, it marks that disk as got in globalvars and PlayerPrefs. SAVENSTUFF then adds
 * score, saves the count, shows the message, plays sounds and destroys the object. Main fetches
 * the shared components and schedules checkDISKS. checkDISKS removes any disks of the current
 * level already recorded as got, so collected disks are gone when a level reloads. Only levels 1,
 * 4 and 5 have disks handled.
 */
using UnityEngine;

[System.Serializable]  
public class diskcollect : MonoBehaviour {

	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SOUND;
	private SHOWSOMETEXT SHOWTEXT;

	/// <summary>
	/// Must agree with the object's collider name: ID 3 only matches a click on DISK3.
	/// </summary>
	public int ID;
	/// <summary>
	/// Camera position from which this disk can be taken.
	/// </summary>
	public int CAM;

	private GameObject overTEXTbox;
	
	private Ray ray;
	private RaycastHit hit;
	private object overStuff;
	private string clicked;

	//---->mouse stuff
	void OnMouseUp(){
		
		// The raycast picks the front-most collider under the mouse, so clicked can name a
		// different object than this one, and then no branch matches.
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		if(cameratools.cameramoving == false && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1){
			if(Physics.Raycast(ray,out hit)){
				clicked = hit.collider.name;
				checkClicks();
			}
		}
	}

	public virtual void	DISKCOLLECTED(){
		print ("DISK COLLECTED");

		print ("DISKS GOT = " + VARS.disksgot); 

		SHOWTEXT.SHOWTEXTBAR("YOU HAVE COLLECTED A KEY DISK. YOU CURRENTLY HAVE " +VARS.disksgot, 4);
		SOUND.playCOLLECT();

	}

	/// <summary>
	/// Example: on level 5 with ID 7, a click on DISK7 while CAMPOSITION equals CAM and disk7got is
	/// 0 sets disk7got to 1 and adds one to disksgot. The got-flag test stops a repeat click from
	/// counting the same disk twice.
	/// </summary>
	public virtual void	    checkClicks(){
		//---->level 1
		if(VARS.LEVELNUM == 1){
			if(ID == 1 && clicked == "DISK1" && VARS.CAMPOSITION == CAM && VARS.disk1got == 0){
				VARS.disk1got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk1got",1);
				SAVENSTUFF();
			}else if(ID == 2 && clicked == "DISK2" && VARS.CAMPOSITION == CAM && VARS.disk2got == 0){
				VARS.disk2got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk2got",1);
				SAVENSTUFF();
			}else if(ID == 3 && clicked == "DISK3" && VARS.CAMPOSITION == CAM && VARS.disk3got == 0){
				VARS.disk3got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk3got",1);
				SAVENSTUFF();
			}else if(ID == 4 && clicked == "DISK4" && VARS.CAMPOSITION == CAM && VARS.disk4got == 0){
				VARS.disk4got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk4got",1);
				SAVENSTUFF();
			}else if(ID == 5 && clicked == "DISK5" && VARS.CAMPOSITION == CAM && VARS.disk5got == 0){
				VARS.disk5got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk5got",1);
				SAVENSTUFF();
			}
		}	
		//---->LEVEL 4
		if(VARS.LEVELNUM == 4){
			if(ID == 10 && clicked == "DISK10" && VARS.CAMPOSITION == CAM && VARS.disk10got == 0){
				VARS.disk10got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk10got",1);
				SAVENSTUFF();
			}
		}

		//---->LEVEl 5
		
	if(VARS.LEVELNUM == 5){
			if(ID == 6 && clicked == "DISK6" && VARS.CAMPOSITION == CAM && VARS.disk6got == 0){
				VARS.disk6got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk6got",1);
				SAVENSTUFF();
			}else if(ID == 7 && clicked == "DISK7" && VARS.CAMPOSITION == CAM && VARS.disk7got == 0){
				VARS.disk7got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk7got",1);
				SAVENSTUFF();
			}else if(ID == 8 && clicked == "DISK8" && VARS.CAMPOSITION == CAM && VARS.disk8got == 0){
				VARS.disk8got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk8got",1);
				SAVENSTUFF();
			}else if(ID == 9 && clicked == "DISK9" && VARS.CAMPOSITION == CAM && VARS.disk9got == 0){
				VARS.disk9got = 1;
				VARS.disksgot +=1;
				PlayerPrefs.SetInt("disk9got",1);
				SAVENSTUFF();
			}		
		}
		
	}

	/// <summary>
	/// disksgot is saved before DISKCOLLECTED so the message shows the new total. Destroy takes
	/// effect after the current frame, so the later calls still run.
	/// </summary>
	public virtual void	    SAVENSTUFF(){
		VARS.ADDSCORENOPOPUP(50);
		PlayerPrefs.SetInt("disksgot",VARS.disksgot);
		PlayerPrefs.Save();
		DISKCOLLECTED();
		SOUND.playTAKE();
		Destroy(gameObject);
	}

	/// <summary>
	/// Any instance looks disks up by name and can destroy every already-collected disk of the
	/// level, not only its own object.
	/// </summary>
	public virtual void	    checkDISKS(){
		
		if(VARS.LEVELNUM == 1){
			if(VARS.disk1got == 1 && GameObject.Find("DISK1") != null){
				Destroy(GameObject.Find("DISK1"));
			}
			
			if(VARS.disk2got == 1 && GameObject.Find("DISK2") != null){
				Destroy(GameObject.Find("DISK2"));
			}
			
			if(VARS.disk3got == 1 && GameObject.Find("DISK3") != null){
				Destroy(GameObject.Find("DISK3"));
			}
			
			if(VARS.disk4got == 1 && GameObject.Find("DISK4") != null){
				Destroy(GameObject.Find("DISK4"));
			}
			
			if(VARS.disk5got == 1 && GameObject.Find("DISK5") != null){
				Destroy(GameObject.Find("DISK5"));
			}
		}
		
		//---->LEVEl4
		if(VARS.LEVELNUM == 4){
			if(VARS.disk10got == 1 && GameObject.Find("DISK10") != null){
				Destroy(GameObject.Find("DISK10"));
			}
		}
		
		//---->LEVEL5
		if(VARS.LEVELNUM == 5){
			if(VARS.disk6got == 1 && GameObject.Find("DISK6") != null){
				Destroy(GameObject.Find("DISK6"));
			}
			
			if(VARS.disk7got == 1 && GameObject.Find("DISK7") != null){
				Destroy(GameObject.Find("DISK7"));
			}
			
			if(VARS.disk8got == 1 && GameObject.Find("DISK8") != null){
				Destroy(GameObject.Find("DISK8"));
			}
			
			if(VARS.disk9got == 1 && GameObject.Find("DISK9") != null){
				Destroy(GameObject.Find("DISK9"));
			}
		}
	
	}

	public virtual void Main () { 
		VARS = (GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars);
		cameratools = (GameObject.Find("ROOT").GetComponent(typeof(cameramovetools)) as cameramovetools);
		SOUND = (GameObject.Find("ROOT").GetComponent(typeof(audiomanager)) as audiomanager);
		SHOWTEXT = (GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT)) as SHOWSOMETEXT);
		overTEXTbox = GameObject.Find("OVERTEXT");
		// checkDISKS runs once, half a second after Main.
		Invoke("checkDISKS",.5f);
	}
	
}
