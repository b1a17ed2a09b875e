/*
 * Runs the first room of level 3. Each frame it turns the main camera while a left or right button
 * is held. It also raycasts under the mouse to set a hover description in the shared globalvars,
 * and on a left press it records the hit collider's name and dispatches on it. Main looks up the
 * shared components on ROOT and the UI objects, sets camera position 1, shows the left and right
 * buttons, and schedules the intro text. Main has to run before Update, which dereferences those
 * references. CHECKCLICKS, checkOVERS and the navigation helpers are virtual, so a derived class
 * can override them.
 */
using UnityEngine;


[System.Serializable]  
public class controllevelBASE : MonoBehaviour {

	private globalvars global;
	/// <summary>
	/// Main sets both this and global to the same globalvars component on ROOT; shared game state
	/// is read and written through VARS.
	/// </summary>
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SFX;
	private lockpickstuff PICK;


	public string TEXTSTRING;
	public SHOWSOMETEXT SHOWTEXTOBJECT;
	private int backcode;
	/// <summary>
	/// 1 while the left mouse button is held, 0 after release; TURNCAMERA reads it to decide
	/// between turning and coasting.
	/// </summary>
	private int buttondown;

	private Ray ray;
	private RaycastHit hit;


	/// <summary>
	/// Keeps its value across frames, so TURNCAMERA keeps seeing LEFT or RIGHT until the release
	/// branch clears it.
	/// </summary>
	private string clicked;
	private string overSTUFF; 

	public GameObject MAINCAMERA; 
	/// <summary>
	/// Degrees per second passed to Rotate: -80 turning left, 80 turning right, then stepped
	/// towards 0 while coasting.
	/// </summary>
	public float TURNSPEED;
	/// <summary>
	/// 0 not turning, 1 left, 2 right.
	/// </summary>
	public int TDIRECTION;
	/// <summary>
	/// Remembers the last turn direction after TDIRECTION returns to 0, so coasting keeps going the
	/// same way.
	/// </summary>
	public string TURNING = "NONE";
	public int direction;

	public GameObject BUTTONBACK;
	public GameObject BUTTONLEFT; 
	public GameObject BUTTONRIGHT;



	/// <summary>
	/// Saves level 3, room 1 to PlayerPrefs along with the shown text, so the saved progress points
	/// here; Main calls it 0.1 s after setup.
	/// </summary>
	void	 STARTLEVEL3(){
		TEXTSTRING = "I emerged from the darkness into this place. It looks almost man-made or at least made by unnatural methods.\n\n";
		TEXTSTRING += "It's just not possible that something is living in here but that 'thing' that just walked down the tunnel was definitely not dead.\n\n";
		TEXTSTRING += "I must be in some kind of cave system under the volcano. Perhaps I fell through a hole after I placed the disks in those weird monoliths.\n\n";
		TEXTSTRING += "I need to make my way to the surface and get out of this place. I have my tools and that's going to have to be enough!";
		VARS.SHOWTEXTMESSAGE(TEXTSTRING);
		VARS.LEVELNUM = 3;
		PlayerPrefs.SetInt("LEVELNUM",3);
		VARS.ROOM = 1;
		PlayerPrefs.SetInt("ROOM",1);
		PlayerPrefs.Save();

	}




	
	void Update () {

		// Runs before the input checks and is not gated by them, so a turn keeps going or coasting
		// even while clicks are blocked.
		TURNCAMERA();

		if(VARS.TESTING == 1){
			if(Input.GetKeyDown("1")){
				VARS.CAMPOSITION = 4;
				cameratools.Movetotarget("CAM4",VARS.camspeed);
				CLEARTEXT();
			}else if(Input.GetKeyDown("space")){
				VARS.resetALLVARS();		
				print ("ALL VARS RESET!!!!!!!!!!!!!");
			}	
		}



		//--------<mousestuff

		ray = Camera.main.ScreenPointToRay(Input.mousePosition);

		// Hover text updates only while the camera is still, the inventory is closed, BGOPEN is 0
		// and clicks are active; otherwise the last description stays.
		if(Physics.Raycast(ray,out hit) && cameratools.cameramoving == false && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1){
			overSTUFF = hit.collider.name; 
			checkOVERS();
		}

		if(Input.GetMouseButtonDown(0)){		
			buttondown = 1;
		}
		
		if(Input.GetMouseButtonUp(0)){		
			buttondown = 0;
		}

		// CHECKCLICKS runs on every allowed press even when the ray hits nothing, and then clicked
		// still holds the previous name.
		if(Input.GetMouseButtonDown(0) && cameratools.cameramoving == false && VARS.INVOPEN == false && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1){
			if(Physics.Raycast(ray,out hit)){
			print ("OBJECT CLICKED = " + hit.collider.name);
			clicked = hit.collider.name;
				CLEARTEXT();
			}

				CHECKCLICKS();
		}


	}

	
	/// <summary>
	/// Only camera position 1 is handled. BOX2 opens the lockpick only while lock2done is 0 and
	/// itemACTIVE is 4.
	/// </summary>
	public virtual void CHECKCLICKS(){

		if(VARS.CAMPOSITION == 1){


			if(clicked == "CLIMB"){
				print ("MOVE TO CLIMB");
				cameratools.Movetotarget("CAM2",VARS.camspeed);
				VARS.CAMPOSITION = 2;
				// "010" hides left and right and shows only back.
				SHOWBUTTONS("010");
				SFX.playFOOTSTEPS();
			}

			//----<lockbox2	
			if(clicked == "BOX2" && VARS.lock2done == 0 && VARS.itemACTIVE == 4){
				print ("LOCK BOX 2 CLICKED!!!!!!!");
				PICK.STARTLOCKPICK(2,.04f,3f);
			
			
					
			}
			//---->lockbox
			
		}










	}

	
	public virtual void	 ENDLEVEL3(){
		print ("LEVEL 3 ENDED");
		VARS.ENDLEVEL();
	}

	/// <summary>
	/// Each branch compares overSTUFF to a different name, so at most one of the room-specific
	/// branches sets the description.
	/// </summary>
	public virtual void checkOVERS(){
		
		if(VARS.BGOPEN == 0 && overSTUFF == "HITQUAD"){
			VARS.DESCRIPTION = "";
			VARS.itemMODE = 1;
		}
		
		checkNAVOVERS();
		
		if(VARS.CAMPOSITION == 1){
			
			
			if(overSTUFF == "CLIMB"){
				VARS.DESCRIPTION = "Looks like a shaft heading upwards?";
				VARS.itemMODE = 2;
			}else if(overSTUFF == "gem4"){
				VARS.DESCRIPTION = "A sparking red gem.";
				VARS.itemMODE = 6;
			}else if(overSTUFF == "NOTE4"){
				VARS.DESCRIPTION = "Some kind of note.";
				VARS.itemMODE = 6;
			}else if(overSTUFF == "BOX2"){
				VARS.DESCRIPTION = "A locked box.";
				VARS.itemMODE = 6;
				
			}else if(overSTUFF == "DISK6"){
				VARS.DESCRIPTION = "Another golden key disk.";
				VARS.itemMODE = 6;
				
			}
		}
	}

	/// <summary>
	/// Holding RIGHT rotates at 80 degrees per second. On release, the speed falls by 5 per frame
	/// before each rotate (75, 70 … 5, 0), so coasting lasts 16 frames regardless of frame time.
	/// The else branch then pins it at 0. cameramoving stays true while held, which blocks hover
	/// and clicks.
	/// </summary>
	public virtual void TURNCAMERA(){		
		
		if(clicked == "LEFT" && buttondown == 1){
			TDIRECTION = 1;
			TURNING = "LEFT";
			cameratools.cameramoving = true;
			
		}else if(clicked == "RIGHT" && buttondown == 1){
			TDIRECTION = 2;
			TURNING = "RIGHT";
			cameratools.cameramoving = true;
		}else if((clicked == "LEFT" && buttondown == 0) || (clicked == "RIGHT" && buttondown == 0)){
			direction = 0;
			// Clearing clicked makes this release branch run only once.
			clicked = string.Empty;
			TDIRECTION = 0;
			cameratools.cameramoving = false;
		}
		
		
		if(TDIRECTION == 1){
			TURNSPEED = -80;
			MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
		}else if(TDIRECTION == 2){
			TURNSPEED = 80;
			MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED *  Time.deltaTime);
		}else if(TDIRECTION == 0){
			
			//---->right		
			if(TURNING == "RIGHT" && TURNSPEED > 0){
				TURNSPEED -=5;
				MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED *  Time.deltaTime);
				
			}else if(TURNING == "LEFT" && TURNSPEED < 0){
				
				TURNSPEED +=5;
				MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED *  Time.deltaTime);
			}else{				
				
				TURNSPEED =0;
		
			}			
			//----------<right
		}		
	}

	/// <summary>
	/// Differs from BACKTOCAM only in calling Movetotargetonly instead of Movetotarget.
	/// </summary>
	public virtual void	 BACKTOCAMPOS(string camname, int camnum){
		cameratools.Movetotargetonly(camname, VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}

	public virtual void	BACKTOCAM(string camname, int camnum){
		cameratools.Movetotarget(camname,VARS.camspeed);
		VARS.CAMPOSITION = camnum;
		SFX.playFOOTSTEPSREV();
	}

	/// <summary>
	/// Reads one character per button in the order left, back, right; "0" hides the button and any
	/// other character shows it. A string shorter than three characters makes Substring throw
	/// ArgumentOutOfRangeException.
	/// </summary>
	public virtual void	 SHOWBUTTONS(string stuff){
		string LEFT = stuff.Substring(0,1);
		string BACK = stuff.Substring(1,1);
		string RIGHT = stuff.Substring(2,1);
		
		if(LEFT == "0"){
			BUTTONLEFT.SetActive(false);
		}else{
			BUTTONLEFT.SetActive(true);
		}
		
		if(BACK =="0"){
			BUTTONBACK.SetActive(false);
		}else{
			BUTTONBACK.SetActive(true);
		}
		
		if(RIGHT =="0"){
			BUTTONRIGHT.SetActive(false);
		}else{
			BUTTONRIGHT.SetActive(true);
		}
	}

	public virtual void	 checkNAVOVERS(){
		if(overSTUFF == "LEFT"){
			VARS.DESCRIPTION = "Look Left?";
			VARS.itemMODE = 4;
		}else if(overSTUFF == "RIGHT"){
			VARS.DESCRIPTION = "Look Right?";
			VARS.itemMODE = 5;
		}else if(overSTUFF == "BACK"){
			VARS.DESCRIPTION = "Go back?";
			VARS.itemMODE = 3;
		}
	}

	public virtual void	CLEARTEXT(){
		VARS.itemMODE = 1;
		VARS.DESCRIPTION = "";
	}



	public virtual void Main () { 
		global = (GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars);
		VARS = (GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars);
		cameratools = (GameObject.Find("ROOT").GetComponent(typeof(cameramovetools)) as cameramovetools);
		SFX = (GameObject.Find("ROOT").GetComponent(typeof(audiomanager)) as audiomanager);
		PICK = (GameObject.Find("ROOT").GetComponent(typeof(lockpickstuff)) as lockpickstuff);

		// Delayed 0.1 s, so the intro message is shown after the rest of Main has finished.
		Invoke("STARTLEVEL3",.1f);

		SHOWTEXTOBJECT = (GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT)) as SHOWSOMETEXT);

		backcode = 1;
		buttondown = 0;

		VARS.CAMNAME = "CAM1";
		VARS.CAMPOSITION = 1;
		VARS.LEVELNUM = 3;
		VARS.ROOM = 1;

		MAINCAMERA = GameObject.Find("Main Camera");
		TURNSPEED = 0;

		BUTTONBACK = GameObject.Find("BACK");
		BUTTONLEFT = GameObject.Find("LEFT");
		BUTTONRIGHT = GameObject.Find("RIGHT");

		// "101" shows left and right and hides back.
		SHOWBUTTONS("101");
	}

}
