/*
 * Keeps the game's progress and interface state in public fields of one MonoBehaviour. Much of
 * that state is mirrored into PlayerPrefs, one integer key per field, and each key is spelled
 * exactly like its field. Main sets defaults and finds the scene objects the class talks to: the
 * camera tools and audio manager on ROOT, the note text and panel, the nav object and the text-bar
 * panel. It then either restores saved values or wipes the save through resetALLVARS. The public
 * methods update the fields, write the matching keys, call PlayerPrefs.Save, and drive sound and
 * on-screen text through the references Main found. ENDLEVEL moves LEVELNUM forward and loads the
 * next scene, and OnApplicationFocus adds or removes a pause popup.
 */
using UnityEngine;
using UnityEngine.UI;

[System.Serializable]
public class globalvars : MonoBehaviour {
	public int FPSON;
	public int TESTING;
	public int GOOGLE;
	/// <summary>
	/// Both references are taken from the ROOT object in Main. ADDSCORE, saveDISKS, CLICKANYWHERE,
	/// note paging and the FOV methods call through them, so ROOT has to be present when Main runs
	/// for those calls to reach anything.
	/// </summary>
	private cameramovetools cameratools;
	private audiomanager SOUND;
	public float versionnumber = 1f;
	public string linkurl;
	public int gameover;
	public int gameactive;
	public int zoomedin;
	public bool CONTROLSREVERSED;
	/// <summary>
	/// When this is 1, SHOWNOTE also activates NAVOBJECT. CLICKANYWHERE then hides NAVOBJECT and
	/// sets the flag back to 0, so the flag lasts for one opened note.
	/// </summary>
	public int NOTENAV;
	/// <summary>
	/// Read only by ENDLEVEL on level 3. "LEFT" leads to level4 and "RIGHT" leads to level5. Main
	/// starts it at "LEFT", and it is never written to PlayerPrefs, so it falls back to "LEFT" each
	/// time Main runs.
	/// </summary>
	public string ROUTE;
	public int falling;
	public int LEVEL1STARTED;
	public int LEVEL2STARTED;
	public int LEVEL3STARTED;
	public int LEVEL4STARTED;
	public int LEVEL5STARTED;
	/// <summary>
	/// Current level number as written by ENDLEVEL, from 1 up to 8. It is saved under "LEVELNUM"
	/// and restored in Main, and both CLICKANYWHERE and ENDLEVEL branch on it. ROOM is reset to 1
	/// at every level change and on game over.
	/// </summary>
	public int LEVELNUM;
	public int ROOM;
	/// <summary>
	/// Index of the note last shown. NOTELEFT and NOTERIGHT keep it between 1 and totalnotes, and
	/// SHOWNOTE saves it, so the note view reopens at the same note after a restart.
	/// </summary>
	public int LASTNOTEGOT;
	/// <summary>
	/// Every change goes straight to the "SCORE" key. MINUSPOINTS clamps the value at 0.
	/// </summary>
	public int SCORE;
	public int monolithsactive;
	/// <summary>
	/// Raised by one in saveDISKS each time a disk is placed, and saved at the same moment.
	/// </summary>
	public int mcounter;
	public int m1done;
	public int m2done;
	public int m3done;
	public int m4done;
	public int m5done;
	public int malldone;
	public int t1sides;
	public int trio1;
	public int trio2;
	public int trio3;
	public int quad1;
	public int quad2;
	public int quad3;
	public int quad4;
	public int buttondone;
	
	public int head1got;
	public int head2got;
	public int head3got;
	public int head4got;
	public int head1used;
	public int head2used;
	public int head3used;
	public int head4used;
	
	public int spike1done;
	public int spike2done;
	public int spike3done;
	public int spike4done;
	
	public int door1status;
	public int door2status;
	public bool quit;
	
	public int TALLDOOR1OPEN;
	public int TALLDOOR2OPEN;
	public int TALLDOOR3OPEN;
	
	/// <summary>
	/// Besides holding the mute setting, the "muted" key is the marker Main checks to decide
	/// whether any save exists at all.
	/// </summary>
	public int muted;
		
	/// <summary>
	/// saveTIME writes this value under the "totalsecondssaved" key. Main restores that key into
	/// totalsecondssaved, not into timeinsecs.
	/// </summary>
	public int timeinsecs;
	public int totalsecondssaved;
		
	public string DESCRIPTION;
	public string CAMNAME;
	public int CAMPOSITION;
	/// <summary>
	/// OPENFLOWCHART sets this to 0, and CLOSEFLOWCHART or SHOWNOTE set it back to 1, which is also
	/// the default.
	/// </summary>
	public int CLICKSACTIVE;
	public int camspeed;
	
	public int itemACTIVE;
	public int itemMODE;
		
	/// <summary>
	/// This is 1 while the note panel is open after SHOWTEXTMESSAGE or SHOWNOTE, and 0 after
	/// CLICKANYWHERE closes the panel.
	/// </summary>
	public int BGOPEN;
	public bool INVOPEN;
	
	/// <summary>
	/// ENDLEVEL compares this with 9 on level 6 to choose between level7 and level8.
	/// </summary>
	public int piecesgot;
	
	public int piece1got;
	public int piece2got;
	public int piece3got;
	public int piece4got;
	public int piece5got;
	public int piece6got;
	public int piece7got;
	public int piece8got;
	public int piece9got;
	
	public int notesgot;
	
	/// <summary>
	/// Each noteNgot becomes 1 once that note is found. The matching NOTEn method shows the real
	/// text only when the value is exactly 1. SHOWNOTE dispatches only notes 1 to 12.
	/// </summary>
	public int note1got;
	public int note2got;
	public int note3got;
	public int note4got;
	public int note5got;
	public int note6got;
	public int note7got;
	public int note8got;
	public int note9got;
	public int note10got;
	public int note11got;
	public int note12got;
	public int note13got;
	public int note14got;
	public int note15got;
	public int note16got;
	public int note17got;
	public int note18got;
	public int note19got;
	public int note20got;
	
	public int gemsgot;
		
	public int gem1got;
	public int gem2got;
	public int gem3got;
	public int gem4got;
	public int gem5got;
	public int gem6got;
	public int gem7got;
	public int gem8got;
	public int gem9got;
	public int gem10got;
	public int gem11got;
	public int gem12got;
	public int gem13got;
	public int gem14got;
	public int gem15got;
	public int gem16got;
	public int gem17got;
	public int gem18got;
	public int gem19got;
	public int gem20got;
	
	public int fangsgot;
	
	public int fang1got;
	public int fang2got;
	public int fang3got;
	public int fang4got;
	public int fang5got;
	public int fang6got;
	public int fang7got;
	public int fang8got;
	public int fang9got;
	public int fang10got;
	public int fang11got;
	public int fang12got;
	public int fang13got;
	public int fang14got;
	public int fang15got;
	public int fang16got;
	public int fang17got;
	public int fang18got;
	public int fang19got;
	public int fang20got;
	
	public int disksgot;
		
	public int disk1got;
	public int disk1used;
	public int disk2got;
	public int disk2used;
	public int disk3got;
	public int disk3used;
	public int disk4got;
	public int disk4used;
	public int disk5got;
	public int disk5used;
	public int disk6got;
	public int disk6used;
	public int disk7got;
	public int disk7used;
	public int disk8got;
	public int disk8used;
	public int disk9got;
	public int disk9used;
	public int disk10got;
	public int disk10used;
	public int lock1done;
	public int lock2done;
	public int lock3done;
	public int lock4done;
	public int lock5done;
	public int lock6done;
	public int lock7done;
	public int lock8done;
	public int lock9done;
	public int lock10done;
	public int secret4done;
	public int secret5done;
	public int secret6done;
	public int level5open;
	public bool justgamevars;
	public int ALLDISKSDONE;
	public int dcounter;
	/// <summary>
	/// This flag and quitclicked are set to 1 on the first click. Repeated clicks before the scene
	/// changes then cannot start a second scene load.
	/// </summary>
	public int gameoverclicked;
	public int clickcount;
	
	public Text TEXTSTUFF;
	
	public GameObject TEXTBG;
	public GameObject NAVOBJECT;
	/// <summary>
	/// Text-bar component on MAINPANEL. SHOWTEXTBAR and CLICKANYWHERE post their timed messages
	/// through it.
	/// </summary>
	public SHOWSOMETEXT SHOWTEXTOBJECT;
	/// <summary>
	/// Scratch string that NOTE5 to NOTE12 build their text in before copying it into TEXTSTUFF.
	/// </summary>
	public string TEXTSTRING;
	/// <summary>
	/// Upper bound for note paging in NOTELEFT and NOTERIGHT.
	/// </summary>
	public int totalnotes;
	public GameObject Canvas;
	/// <summary>
	/// Cleared at the start of ENDLEVEL and set by whichever level branch runs.
	/// </summary>
	public bool NEWlevelloaded;
	public int quitclicked;
	/// <summary>
	/// PAUSESTUFF uses pausevisible so it never creates a second pause popup and never destroys one
	/// it has not made. popupobject holds the instance it created.
	/// </summary>
	public bool pausevisible;
	public bool paused;
	public GameObject popupobject;
	public bool firsttime;

   /// <summary>
   /// The order matters. Every field first gets a fixed default, then the save branch overwrites
   /// only the keys it reads. Fields that branch never reads, such as ROUTE, the LEVELnSTARTED
   /// flags and the trio and quad values, keep the defaults set here.
   /// </summary>
   public virtual void Main () {
        
        FPSON = 0;
        TESTING = 0;
		GOOGLE = 0;
		
		// Both lookups are guarded. In a scene without ROOT the two references stay null, and only
		// the methods that call through them are affected.
		if(GameObject.Find("ROOT")!=null) cameratools = (cameramovetools) GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));//Find our script
		if(GameObject.Find("ROOT")!=null) SOUND = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));//Find our script
		

		// Asks Unity to render at 30 frames per second.
		Application.targetFrameRate = 30;
		
		linkurl = "http://www.examplestudio.example";
		
		gameover = 0;
		gameactive = 0;
		zoomedin = 0;
        CONTROLSREVERSED = false;
        NOTENAV = 0;
        ROUTE = "LEFT";
		falling = 0;
		
		LEVEL1STARTED = 0;
		LEVEL2STARTED = 0;
		LEVEL3STARTED = 0;
		LEVEL4STARTED = 0;
		LEVEL5STARTED=0;
		LEVELNUM = 1;
		ROOM = 1;
		
		// Starting at 1 means the note view opens on the first note.
		LASTNOTEGOT = 1;
		
		SCORE = 0;
		
		monolithsactive = 0;
		mcounter = 0;
		m1done = 0;
		m2done = 0;
		m3done = 0;
		m4done = 0;
		m5done = 0;
		malldone = 0;
		
		t1sides = 0;
		trio1 = 0;
		trio2 = 0;
		trio3 = 0;
		quad1 = 0;
		quad2 = 0;
		quad3 = 0;
		quad4 = 0;
		
		buttondone = 0;
		
		head1got = 0;
		head2got = 0;
		head3got = 0;
		head4got = 0;
		head1used = 0;
		head2used = 0;
		head3used = 0;
		head4used = 0;
		
		spike1done = 0;
		spike2done = 0;
		spike3done = 0;
		spike4done = 0;
		
		door1status = 0;
		door2status = 0;
		
		TALLDOOR1OPEN = 0;
		TALLDOOR2OPEN = 0;
		TALLDOOR3OPEN = 0;
		
		DESCRIPTION = "";
		CAMNAME = "CAM1";
		CAMPOSITION = 1;
		
		CLICKSACTIVE = 1;
		camspeed = 1;
		
		itemACTIVE = 1;
		itemMODE = 1;
		
		BGOPEN = 1;
		INVOPEN = false;
		
		piecesgot=0;
		
		piece1got=0;
		piece2got=0;
		piece3got=0;
		piece4got=0;
		piece5got=0;
		piece6got=0;
		piece7got=0;
		piece8got=0;
		piece9got=0;
		
		notesgot=0;
		
		note1got=0;
		note2got=0;
		note3got=0;
		note4got=0;
		note5got=0;
		note6got=0;
		note7got=0;
		note8got=0;
		note9got=0;
		note10got=0;
		note11got=0;
		note12got=0;
		note13got=0;
		note14got=0;
		note15got=0;
		note16got=0;
		note17got=0;
		note18got=0;
		note19got=0;
		note20got=0;
		
		gemsgot=0;
		
		gem1got=0;
		gem2got=0;
		gem3got=0;
		gem4got=0;
		gem5got=0;
		gem6got=0;
		gem7got=0;
		gem8got=0;
		gem9got=0;
		gem10got=0;
		gem11got=0;
		gem12got=0;
		gem13got=0;
		gem14got=0;
		gem15got=0;
		gem16got=0;
		gem17got=0;
		gem18got=0;
		gem19got=0;
		gem20got=0;
		
		fangsgot=0;
		
		fang1got=0;
		fang2got=0;
		fang3got=0;
		fang4got=0;
		fang5got=0;
		fang6got=0;
		fang7got=0;
		fang8got=0;
		fang9got=0;
		fang10got=0;
		fang11got=0;
		fang12got=0;
		fang13got=0;
		fang14got=0;
		fang15got=0;
		fang16got=0;
		fang17got=0;
		fang18got=0;
		fang19got=0;
		fang20got=0;
		
		disksgot=0;
		disk1got=0;
		disk1used=0;
		disk2got=0;
		disk2used=0;
		disk3got=0;
		disk3used=0;
		disk4got=0;
		disk4used=0;
		disk5got=0;
		disk5used=0;
		disk6got=0;
		disk6used=0;
		disk7got=0;
		disk7used=0;
		disk8got=0;
		disk8used=0;
		disk9got=0;
		disk9used=0;
		disk10got=0;
		disk10used=0;
		
		lock1done=0;
		lock2done=0;
		lock3done=0;
		lock4done=0;
		lock5done=0;
		lock6done=0;
		lock7done=0;
		lock8done=0;
		lock9done=0;
		lock10done=0;
		secret4done=0;
		secret5done=0;
		secret6done=0;
		level5open=0;
		
		// resetALLVARS writes the "muted" key. On the very first launch that key is absent, so the
		// else branch runs and creates the save, and every later launch restores from it. A key
		// read here that was never written returns PlayerPrefs' default of 0.
		if(PlayerPrefs.HasKey("muted"))
		{
		TALLDOOR1OPEN = PlayerPrefs.GetInt("TALLDOOR1OPEN");
		TALLDOOR2OPEN = PlayerPrefs.GetInt("TALLDOOR2OPEN");
		TALLDOOR3OPEN = PlayerPrefs.GetInt("TALLDOOR3OPEN");
		muted = PlayerPrefs.GetInt("muted");
		LEVELNUM = PlayerPrefs.GetInt("LEVELNUM");
		ROOM = PlayerPrefs.GetInt("ROOM");
		LASTNOTEGOT = PlayerPrefs.GetInt("LASTNOTEGOT");
		SCORE = PlayerPrefs.GetInt("SCORE");
		totalsecondssaved = PlayerPrefs.GetInt("totalsecondssaved");
		head1got = PlayerPrefs.GetInt("head1got");
		head2got = PlayerPrefs.GetInt("head2got");
		head3got = PlayerPrefs.GetInt("head3got");
		head4got = PlayerPrefs.GetInt("head4got");
		head1used = PlayerPrefs.GetInt("head1used");
		head2used = PlayerPrefs.GetInt("head2used");
		head3used = PlayerPrefs.GetInt("head3used");
		head4used = PlayerPrefs.GetInt("head4used");
		
		spike1done = PlayerPrefs.GetInt("spike1done");
		spike2done = PlayerPrefs.GetInt("spike2done");
		spike3done = PlayerPrefs.GetInt("spike3done");
		spike4done = PlayerPrefs.GetInt("spike4done");
	
		door1status = PlayerPrefs.GetInt("door1status");
		door2status = PlayerPrefs.GetInt("door2status");
		
		gemsgot = PlayerPrefs.GetInt("gemsgot");
		
		gem1got = PlayerPrefs.GetInt("gem1got");
		gem2got = PlayerPrefs.GetInt("gem2got");
		gem3got = PlayerPrefs.GetInt("gem3got");
		gem4got = PlayerPrefs.GetInt("gem4got");
		gem5got = PlayerPrefs.GetInt("gem5got");
		gem6got = PlayerPrefs.GetInt("gem6got");
		gem7got = PlayerPrefs.GetInt("gem7got");
		gem8got = PlayerPrefs.GetInt("gem8got");
		gem9got = PlayerPrefs.GetInt("gem9got");
		gem10got = PlayerPrefs.GetInt("gem10got");
		gem11got = PlayerPrefs.GetInt("gem11got");
		gem12got = PlayerPrefs.GetInt("gem12got");
		gem13got = PlayerPrefs.GetInt("gem13got");
		gem14got = PlayerPrefs.GetInt("gem14got");
		gem15got = PlayerPrefs.GetInt("gem15got");
		gem16got = PlayerPrefs.GetInt("gem16got");
		gem17got = PlayerPrefs.GetInt("gem17got");
		gem18got = PlayerPrefs.GetInt("gem18got");
		gem19got = PlayerPrefs.GetInt("gem19got");
		gem20got = PlayerPrefs.GetInt("gem20got");
		
		disksgot = PlayerPrefs.GetInt("disksgot");
		
		disk1got = PlayerPrefs.GetInt("disk1got");
		disk2got = PlayerPrefs.GetInt("disk2got");
		disk3got = PlayerPrefs.GetInt("disk3got");
		disk4got = PlayerPrefs.GetInt("disk4got");
		disk5got = PlayerPrefs.GetInt("disk5got");
		disk6got = PlayerPrefs.GetInt("disk6got");
		disk7got = PlayerPrefs.GetInt("disk7got");
		disk8got = PlayerPrefs.GetInt("disk8got");
		disk9got = PlayerPrefs.GetInt("disk9got");
		disk10got = PlayerPrefs.GetInt("disk10got");
		
		disk6used = PlayerPrefs.GetInt("disk6used");
		disk7used = PlayerPrefs.GetInt("disk7used");
		disk8used = PlayerPrefs.GetInt("disk8used");
		disk9used = PlayerPrefs.GetInt("disk9used");
		disk10used = PlayerPrefs.GetInt("disk10used");
		
		fangsgot = PlayerPrefs.GetInt("fangsgot");
		
		fang1got = PlayerPrefs.GetInt("fang1got");
		fang2got = PlayerPrefs.GetInt("fang2got");
		fang3got = PlayerPrefs.GetInt("fang3got");
		fang4got = PlayerPrefs.GetInt("fang4got");
		fang5got = PlayerPrefs.GetInt("fang5got");
		fang6got = PlayerPrefs.GetInt("fang6got");
		fang7got = PlayerPrefs.GetInt("fang7got");
		fang8got = PlayerPrefs.GetInt("fang8got");
		fang9got = PlayerPrefs.GetInt("fang9got");
		fang10got = PlayerPrefs.GetInt("fang10got");
		fang11got = PlayerPrefs.GetInt("fang11got");
		fang12got = PlayerPrefs.GetInt("fang12got");
		fang13got = PlayerPrefs.GetInt("fang13got");
		fang14got = PlayerPrefs.GetInt("fang14got");
		fang15got = PlayerPrefs.GetInt("fang15got");
		fang16got = PlayerPrefs.GetInt("fang16got");
		fang17got = PlayerPrefs.GetInt("fang17got");
		fang18got = PlayerPrefs.GetInt("fang18got");
		fang19got = PlayerPrefs.GetInt("fang19got");
		fang20got = PlayerPrefs.GetInt("fang20got");
		
		
		piecesgot = PlayerPrefs.GetInt("piecesgot");
		
		piece1got = PlayerPrefs.GetInt("piece1got");
		piece2got = PlayerPrefs.GetInt("piece2got");
		piece3got = PlayerPrefs.GetInt("piece3got");
		piece4got = PlayerPrefs.GetInt("piece4got");
		piece5got = PlayerPrefs.GetInt("piece5got");
		piece6got = PlayerPrefs.GetInt("piece6got");
		piece7got = PlayerPrefs.GetInt("piece7got");
		piece8got = PlayerPrefs.GetInt("piece8got");
		piece9got = PlayerPrefs.GetInt("piece9got");
	
		notesgot = PlayerPrefs.GetInt("notesgot");
		
		note1got = PlayerPrefs.GetInt("note1got");
		note2got = PlayerPrefs.GetInt("note2got");
		note3got = PlayerPrefs.GetInt("note3got");
		note4got = PlayerPrefs.GetInt("note4got");
		note5got = PlayerPrefs.GetInt("note5got");
		note6got = PlayerPrefs.GetInt("note6got");
		note7got = PlayerPrefs.GetInt("note7got");
		note8got = PlayerPrefs.GetInt("note8got");
		note9got = PlayerPrefs.GetInt("note9got");
		note10got = PlayerPrefs.GetInt("note10got");
		note11got = PlayerPrefs.GetInt("note11got");
		note12got = PlayerPrefs.GetInt("note12got");
		note13got = PlayerPrefs.GetInt("note13got");
		note14got = PlayerPrefs.GetInt("note14got");
		note15got = PlayerPrefs.GetInt("note15got");
		note16got = PlayerPrefs.GetInt("note16got");
		note17got = PlayerPrefs.GetInt("note17got");
		note18got = PlayerPrefs.GetInt("note18got");
		note19got = PlayerPrefs.GetInt("note19got");
		note20got = PlayerPrefs.GetInt("note20got");
		
		mcounter = PlayerPrefs.GetInt("mcounter");
		
		m1done = PlayerPrefs.GetInt("m1done");
		m2done = PlayerPrefs.GetInt("m2done");
		m3done = PlayerPrefs.GetInt("m3done");
		m4done = PlayerPrefs.GetInt("m4done");
		m5done = PlayerPrefs.GetInt("m5done");
		lock1done = PlayerPrefs.GetInt("lock1done");
		lock2done = PlayerPrefs.GetInt("lock2done");
		lock3done = PlayerPrefs.GetInt("lock3done");
		lock4done = PlayerPrefs.GetInt("lock4done");
		lock5done = PlayerPrefs.GetInt("lock5done");
		lock6done = PlayerPrefs.GetInt("lock6done");
		lock7done = PlayerPrefs.GetInt("lock7done");
		lock8done = PlayerPrefs.GetInt("lock8done");
		lock9done = PlayerPrefs.GetInt("lock9done");
		lock10done = PlayerPrefs.GetInt("lock10done");
		
		
		secret4done = PlayerPrefs.GetInt("secret4done");
		secret5done = PlayerPrefs.GetInt("secret5done");
		secret6done = PlayerPrefs.GetInt("secret6done");
		level5open = PlayerPrefs.GetInt("level5open");
		 
		}
		else
		{
		// Puts the reset values into both the fields and PlayerPrefs and flushes them, so the
		// check above succeeds on the next launch.
		resetALLVARS();
		}
		
		Debug.Log("MUTED = " + muted);
		
		dcounter = 0;
		
		// Each UI lookup is guarded. TEXTBG, TEXTSTUFF, NAVOBJECT and SHOWTEXTOBJECT are later
		// used without checks by SHOWNOTE, SHOWTEXTMESSAGE, CLICKANYWHERE and SHOWTEXTBAR, so
		// those methods depend on these objects being found here.
		if(GameObject.Find("TEXTTEXT")!=null) TEXTSTUFF = (Text) GameObject.Find("TEXTTEXT").GetComponent(typeof(Text));//Find our script
		if(GameObject.Find("NOTE")!=null) TEXTBG = GameObject.Find("NOTE");
		if(GameObject.Find("NAV")!=null) NAVOBJECT = GameObject.Find("NAV");
		// GameObject.Find only returns active objects, so NAV has to be found before it is
		// switched off here. SHOWNOTE later reactivates the stored reference when NOTENAV is 1.
		if(GameObject.Find("NAV")!=null) NAVOBJECT.SetActive(false);
		if(GameObject.Find("MAINPANEL")!=null) SHOWTEXTOBJECT = (SHOWSOMETEXT) GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));//Find our script
		
		// NOTES SYSTEM
		totalnotes = 12;
		
		NEWlevelloaded = false;
		
		paused = false;
		
		firsttime = true;
		
		} 
		
		
	public virtual void Update () {
		// Escape calls Application.Quit. The quit flag stops the call from repeating on later
		// frames while the application shuts down.
		if (Input.GetKeyDown(KeyCode.Escape) && quit==false) {
			
			quit = true;
			
			Application.Quit();
			
			}
		}
	
	/// <summary>
	/// Each listed field is set to its start value and written under the key of the same name, with
	/// a single flush at the end. LASTNOTEGOT, LEVELNUM and ROOM start at 1; everything else starts
	/// at 0. Because "muted" is written first, Main's HasKey check passes on every later launch.
	/// </summary>
	public virtual void resetALLVARS () {
		print("RESET ALL VARS CALLED!!!!!!!!!!!!");
		
		muted = 0;
		PlayerPrefs.SetInt("muted",0);
		LASTNOTEGOT=1;
		PlayerPrefs.SetInt("LASTNOTEGOT",1);
		SCORE=0;
		PlayerPrefs.SetInt("SCORE",SCORE);
		LEVELNUM=1;
		PlayerPrefs.SetInt("LEVELNUM",LEVELNUM);
		ROOM=1;
		PlayerPrefs.SetInt("ROOM",ROOM);
		totalsecondssaved=0;
		PlayerPrefs.SetInt("totalsecondssaved",0);
		
		TALLDOOR1OPEN=0;
		PlayerPrefs.SetInt("TALLDOOR1OPEN",TALLDOOR1OPEN);
		TALLDOOR2OPEN=0;
		PlayerPrefs.SetInt("TALLDOOR2OPEN",TALLDOOR2OPEN);
		TALLDOOR3OPEN=0;
		PlayerPrefs.SetInt("TALLDOOR3OPEN",TALLDOOR3OPEN); 
		
		head1got=0;
		PlayerPrefs.SetInt("head1got",head1got);
		head2got=0;
		PlayerPrefs.SetInt("head2got",head2got);
		head3got=0;
		PlayerPrefs.SetInt("head3got",head3got);
		head4got=0;
		PlayerPrefs.SetInt("head4got",head4got);
		head1used=0;
		PlayerPrefs.SetInt("head1used",head1used);
		head2used=0;
		PlayerPrefs.SetInt("head2used",head2used);
		head3used=0;
		PlayerPrefs.SetInt("head3used",head3used);
		head4used=0;
		PlayerPrefs.SetInt("head4used",head4used);
		
		spike1done=0;
		PlayerPrefs.SetInt("spike1done",spike1done);
		spike2done=0;
		PlayerPrefs.SetInt("spike2done",spike2done);
		spike3done=0;
		PlayerPrefs.SetInt("spike3done",spike3done);
		spike4done=0;
		PlayerPrefs.SetInt("spike4done",spike4done);
		
		door1status=0;
		PlayerPrefs.SetInt("door1status",door1status);
		door2status=0;
		PlayerPrefs.SetInt("door2status",door2status);
		
		gemsgot=0;
		PlayerPrefs.SetInt("gemsgot",gemsgot);
		
		gem1got=0;
		PlayerPrefs.SetInt("gem1got",gem1got);
		gem2got=0;
		PlayerPrefs.SetInt("gem2got",gem2got);
		gem3got=0;
		PlayerPrefs.SetInt("gem3got",gem3got);
		gem4got=0;
		PlayerPrefs.SetInt("gem4got",gem4got);
		gem5got=0;
		PlayerPrefs.SetInt("gem5got",gem5got);
		gem6got=0;
		PlayerPrefs.SetInt("gem6got",gem6got);
		gem7got=0;
		PlayerPrefs.SetInt("gem7got",gem7got);
		gem8got=0;
		PlayerPrefs.SetInt("gem8got",gem8got);
		gem9got=0;
		PlayerPrefs.SetInt("gem9got",gem9got);
		gem10got=0;
		PlayerPrefs.SetInt("gem10got",gem10got);
		gem11got=0;
		PlayerPrefs.SetInt("gem11got",gem11got);
		gem12got=0;
		PlayerPrefs.SetInt("gem12got",gem12got);
		gem13got=0;
		PlayerPrefs.SetInt("gem13got",gem13got);
		gem14got=0;
		PlayerPrefs.SetInt("gem14got",gem14got);
		gem15got=0;
		PlayerPrefs.SetInt("gem15got",gem15got);
		gem16got=0;
		PlayerPrefs.SetInt("gem16got",gem16got);
		gem17got=0;
		PlayerPrefs.SetInt("gem17got",gem17got);
		gem18got=0;
		PlayerPrefs.SetInt("gem18got",gem18got);
		gem19got=0;
		PlayerPrefs.SetInt("gem19got",gem19got);
		gem20got=0;
		PlayerPrefs.SetInt("gem20got",gem20got);
		
		disksgot=0;
		PlayerPrefs.SetInt("disksgot",disksgot);
		
		disk1got=0;
		PlayerPrefs.SetInt("disk1got",disk1got);
		disk2got=0;
		PlayerPrefs.SetInt("disk2got",disk2got);
		disk3got=0;
		PlayerPrefs.SetInt("disk3got",disk3got);
		disk4got=0;
		PlayerPrefs.SetInt("disk4got",disk4got);
		disk5got=0;
		PlayerPrefs.SetInt("disk5got",disk5got);
		disk6got=0;
		PlayerPrefs.SetInt("disk6got",disk6got);
		disk7got=0;
		PlayerPrefs.SetInt("disk7got",disk7got);
		disk8got=0;
		PlayerPrefs.SetInt("disk8got",disk8got);
		disk9got=0;
		PlayerPrefs.SetInt("disk9got",disk9got);
		disk10got=0;
		PlayerPrefs.SetInt("disk10got",disk10got);
		
		disk6used=0;
		PlayerPrefs.SetInt("disk6used",disk6used);
		disk7used=0;
		PlayerPrefs.SetInt("disk7used",disk7used);
		disk8used=0;
		PlayerPrefs.SetInt("disk8used",disk8used);
		disk9used=0;
		PlayerPrefs.SetInt("disk9used",disk9used);
		disk10used=0;
		PlayerPrefs.SetInt("disk10used",disk10used);
		
		fangsgot=0;
		PlayerPrefs.SetInt("fangsgot",fangsgot);
		
		fang1got=0;
		PlayerPrefs.SetInt("fang1got",fang1got);
		fang2got=0;
		PlayerPrefs.SetInt("fang2got",fang2got);
		fang3got=0;
		PlayerPrefs.SetInt("fang3got",fang3got);
		fang4got=0;
		PlayerPrefs.SetInt("fang4got",fang4got);
		fang5got=0;
		PlayerPrefs.SetInt("fang5got",fang5got);
		fang6got=0;
		PlayerPrefs.SetInt("fang6got",fang6got);
		fang7got=0;
		PlayerPrefs.SetInt("fang7got",fang7got);
		fang8got=0;
		PlayerPrefs.SetInt("fang8got",fang8got);
		fang9got=0;
		PlayerPrefs.SetInt("fang9got",fang9got);
		fang10got=0;
		PlayerPrefs.SetInt("fang10got",fang10got);
		fang11got=0;
		PlayerPrefs.SetInt("fang11got",fang11got);
		fang12got=0;
		PlayerPrefs.SetInt("fang12got",fang12got);
		fang13got=0;
		PlayerPrefs.SetInt("fang13got",fang13got);
		fang14got=0;
		PlayerPrefs.SetInt("fang14got",fang14got);
		fang15got=0;
		PlayerPrefs.SetInt("fang15got",fang15got);
		fang16got=0;
		PlayerPrefs.SetInt("fang16got",fang16got);
		fang17got=0;
		PlayerPrefs.SetInt("fang17got",fang17got);
		fang18got=0;
		PlayerPrefs.SetInt("fang18got",fang18got);
		fang19got=0;
		PlayerPrefs.SetInt("fang19got",fang19got);
		fang20got=0;
		PlayerPrefs.SetInt("fang20got",fang20got);
		
		piecesgot=0;
		PlayerPrefs.SetInt("piecesgot",piecesgot);
		
		piece1got=0;
		PlayerPrefs.SetInt("piece1got",piece1got);
		piece2got=0;
		PlayerPrefs.SetInt("piece2got",piece2got);
		piece3got=0;
		PlayerPrefs.SetInt("piece3got",piece3got);
		piece4got=0;
		PlayerPrefs.SetInt("piece4got",piece4got);
		piece5got=0;
		PlayerPrefs.SetInt("piece5got",piece5got);
		piece6got=0;
		PlayerPrefs.SetInt("piece6got",piece6got);
		piece7got=0;
		PlayerPrefs.SetInt("piece7got",piece7got);
		piece8got=0;
		PlayerPrefs.SetInt("piece8got",piece8got);
		piece9got=0;
		PlayerPrefs.SetInt("piece9got",piece9got);
		
		notesgot=0;
		PlayerPrefs.SetInt("notesgot",notesgot);
		
		note1got=0;
		PlayerPrefs.SetInt("note1got",note1got);
		note2got=0;
		PlayerPrefs.SetInt("note2got",note2got);
		note3got=0;
		PlayerPrefs.SetInt("note3got",note3got);
		note4got=0;
		PlayerPrefs.SetInt("note4got",note4got);
		note5got=0;
		PlayerPrefs.SetInt("note5got",note5got);
		note6got=0;
		PlayerPrefs.SetInt("note6got",note6got);
		note7got=0;
		PlayerPrefs.SetInt("note7got",note7got);
		note8got=0;
		PlayerPrefs.SetInt("note8got",note8got);
		note9got=0;
		PlayerPrefs.SetInt("note9got",note9got);
		note10got=0;
		PlayerPrefs.SetInt("note10got",note10got);
		note11got=0;
		PlayerPrefs.SetInt("note11got",note11got);
		note12got=0;
		PlayerPrefs.SetInt("note12got",note12got);
		note13got=0;
		PlayerPrefs.SetInt("note13got",note13got);
		note14got=0;
		PlayerPrefs.SetInt("note14got",note14got);
		note15got=0;
		PlayerPrefs.SetInt("note15got",note15got);
		note16got=0;
		PlayerPrefs.SetInt("note16got",note16got);
		note17got=0;
		PlayerPrefs.SetInt("note17got",note17got);
		note18got=0;
		PlayerPrefs.SetInt("note18got",note18got);
		note19got=0;
		PlayerPrefs.SetInt("note19got",note19got);
		note20got=0;
		PlayerPrefs.SetInt("note20got",note20got);
		
		mcounter=0;
		PlayerPrefs.SetInt("mcounter",mcounter);
		
		m1done=0;
		PlayerPrefs.SetInt("m1done",m1done);
		m2done=0;
		PlayerPrefs.SetInt("m2done",m2done);
		m3done=0;
		PlayerPrefs.SetInt("m3done",m3done);
		m4done=0;
		PlayerPrefs.SetInt("m4done",m4done);
		m5done=0;
		PlayerPrefs.SetInt("m5done",m5done);
		
		lock1done=0;
		PlayerPrefs.SetInt("lock1done",lock1done);
		lock2done=0;
		PlayerPrefs.SetInt("lock2done",lock2done);
		lock3done=0;
		PlayerPrefs.SetInt("lock3done",lock3done);
		lock4done=0;
		PlayerPrefs.SetInt("lock4done",lock4done);
		lock5done=0;
		PlayerPrefs.SetInt("lock5done",lock5done);
		lock6done=0;
		PlayerPrefs.SetInt("lock6done",lock6done);
		lock7done=0;
		PlayerPrefs.SetInt("lock7done",lock7done);
		lock8done=0;
		PlayerPrefs.SetInt("lock8done",lock8done);
		lock9done=0;
		PlayerPrefs.SetInt("lock9done",lock9done);
		lock10done=0;
		PlayerPrefs.SetInt("lock10done",lock10done);
		
		secret4done=0;
		PlayerPrefs.SetInt("secret4done",secret4done);
		secret5done=0;
		PlayerPrefs.SetInt("secret5done",secret5done);
		secret6done=0;
		PlayerPrefs.SetInt("secret6done",secret6done);
		level5open=0;
		PlayerPrefs.SetInt("level5open",level5open);
		
		// Flushes all the SetInt calls above to storage in one go instead of relying on the write
		// at application exit.
		PlayerPrefs.Save();
		
		}
	
	
	/// <summary>
	/// Keeps the field and the stored key in step and flushes right away, so the choice survives a
	/// crash or a forced close.
	/// </summary>
	public virtual void saveMUTED (int val) {
		muted = val;
		PlayerPrefs.SetInt("muted",val);
		PlayerPrefs.Save();
		}
	/// <summary>
	/// Copies timeinsecs into the "totalsecondssaved" key only. The totalsecondssaved field itself
	/// keeps its old value until Main reads the key again.
	/// </summary>
	public virtual void saveTIME () {
		PlayerPrefs.SetInt("totalsecondssaved",timeinsecs);
		PlayerPrefs.Save();
		print("TIME SAVED = " + timeinsecs);
		}
	/// <summary>
	/// Clears only the stored key. Both time fields keep their values, and the printed number is
	/// timeinsecs as it currently stands.
	/// </summary>
	public virtual void resetTIME () {
		PlayerPrefs.SetInt("totalsecondssaved",0);
		PlayerPrefs.Save();
		print("RESET TIME = " + timeinsecs);
		
		}
	/// <summary>
	/// Records one carried disk being placed: mcounter goes up by one, disksgot goes down by one,
	/// the item state returns to 1 and a fixed description is set. Example: with disksgot 3 and
	/// mcounter 1, the call leaves disksgot 2 and mcounter 2, and both are saved before the log
	/// line.
	/// </summary>
	public virtual void saveDISKS () {
		mcounter += 1;
			itemACTIVE = 1;
			disksgot -= 1;
			SOUND.playUNLOCK1();
			itemMODE = 1;
			DESCRIPTION = "DISK PLACED IN POSITION.";
			PlayerPrefs.SetInt("mcounter",mcounter);
			PlayerPrefs.SetInt("disksgot",disksgot);
			PlayerPrefs.Save();
			print("DISKS SAVED = " + disksgot);
		}
	public virtual void  resetSCORE () {
		SCORE = 0;
		PlayerPrefs.SetInt("SCORE",SCORE);
		PlayerPrefs.Save();
		}
	
	/// <summary>
	/// Adds amount, saves, plays the collect sound and posts "+amount POINTS." with a time value of
	/// 3. Example: SCORE 120 and amount 50 give 170 and the text "+50 POINTS.".
	/// </summary>
	public virtual void ADDSCORE (int amount) {
		
		SCORE = SCORE + amount;
		PlayerPrefs.SetInt("SCORE",SCORE);
		PlayerPrefs.Save();
		SOUND.playCOLLECT();
		SHOWTEXTBAR(3, "+" + amount + " POINTS.");
		}
	
	
	
	/// <summary>
	/// Same update and sound as ADDSCORE, but without the text bar.
	/// </summary>
	public virtual void ADDSCORENOPOPUP (int amount) {
		
		SCORE = SCORE + amount;
		PlayerPrefs.SetInt("SCORE",SCORE);
		PlayerPrefs.Save();
		SOUND.playCOLLECT();
		}
	
	/// <summary>
	/// Adds a fixed bonus of 200. Example: SCORE 170 becomes 370, and "SECRET UNLOCKED +200
	/// POINTS." is posted with a time value of 4.
	/// </summary>
	public virtual void ADDSECRETSCORE () {
		int cash = 200;
		SCORE = SCORE + cash;
		PlayerPrefs.SetInt("SCORE",SCORE);
		PlayerPrefs.Save();
		SOUND.playCOLLECT();
		SHOWTEXTBAR(4, "SECRET UNLOCKED +" + cash + " POINTS.");
		}
	
	/// <summary>
	/// Example: SCORE 30 and amount 50 give -20, which is clamped to 0, and no text bar appears
	/// because the clamp branch ran. SCORE 80 and amount 50 give 30 and show "-50 POINTS.". Either
	/// way the result is saved.
	/// </summary>
	public virtual void MINUSPOINTS (int amount) {
		
		SCORE -= amount;
		
		if(SCORE<0) SCORE=0;
		else
		SHOWTEXTBAR(1, "-" + amount + " POINTS.");
		PlayerPrefs.SetInt("SCORE",SCORE);
		PlayerPrefs.Save();
		}
	
	public virtual void CLICKGAMEOVER () {
			
			// Saves level 1, room 1 before loading the intro scene, so the next run starts from
			// the first level. SCORE and the collected items stay as saved.
			if(gameoverclicked==0){
			gameoverclicked = 1;
			PlayerPrefs.SetInt ("LEVELNUM",1);
			PlayerPrefs.SetInt ("ROOM",1);
			PlayerPrefs.Save();
			LEVELNUM = 1;
			ROOM = 1;
			Application.LoadLevel("intro-soldario");
			}
			
		}
	
	/// <summary>
	/// Opens the note panel with any text. Unlike SHOWNOTE, it leaves LASTNOTEGOT, CLICKSACTIVE and
	/// the nav object unchanged.
	/// </summary>
	public virtual void  SHOWTEXTMESSAGE (string textstuff) {
		
		TEXTBG.SetActive(true);
		itemMODE = 1;
		DESCRIPTION = "";
		
		BGOPEN=1;
		
		TEXTSTUFF.text = textstuff;
		}
	
	/// <summary>
	/// Saves LASTNOTEGOT before the text is chosen, so the paging position persists even for notes
	/// not yet found.
	/// </summary>
	public virtual void SHOWNOTE (int notenum) {
		TEXTBG.SetActive(true);
		
		LASTNOTEGOT = notenum;
		
		PlayerPrefs.SetInt("LASTNOTEGOT",notenum);
		PlayerPrefs.Save();
			
		itemMODE = 1;
		DESCRIPTION = "";
		BGOPEN = 1;
		CLICKSACTIVE = 1;
		
		if(NOTENAV==1) NAVOBJECT.SetActive(true);
			// Only the numbers 1 to 12 choose a text. Any other notenum opens the panel with
			// whatever TEXTSTUFF already held, but LASTNOTEGOT is still updated and saved.
			if(notenum==1) NOTE1();
			else if(notenum==2) NOTE2();
			else if(notenum==3) NOTE3();
			else if(notenum==4) NOTE4();
			else if(notenum==5) NOTE5();
			else if(notenum==6) NOTE6();
			else if(notenum==7) NOTE7();
			else if(notenum==8) NOTE8();
			else if(notenum==9) NOTE9();
			else if(notenum==10) NOTE10();
			else if(notenum==11) NOTE11();
			else if(notenum==12) NOTE12();
		}
	
	/// <summary>
	/// Casting the float to int drops the fraction, so 2.9 becomes 2. SHOWSOMETEXT takes the text
	/// first and the time second, the reverse of this method's parameters.
	/// </summary>
	public virtual void SHOWTEXTBAR (float time, string text) {
		
		SHOWTEXTOBJECT.SHOWTEXTBAR(text,(int)time);
	
		}
	/// <summary>
	/// Closes the text panel and, the first time per session on levels 1 to 3, starts that level.
	/// The LEVELnSTARTED flags are not persisted, so the intro runs again after every launch.
	/// </summary>
	public virtual void  CLICKANYWHERE () {

		// These steps run on every close, whatever the level: the description is cleared, the
		// panel is hidden and BGOPEN drops to 0.
		SOUND.playTAKE();
		DESCRIPTION = "";
		TEXTBG.SetActive(false);
		BGOPEN = 0;
		if(NOTENAV==1) { NAVOBJECT.SetActive(false); NOTENAV=0;}
		// Setting the flag first means later clicks skip this block for the rest of the session.
		if(LEVEL1STARTED==0 && LEVELNUM==1) {
			LEVEL1STARTED= 1;
			controlLEVEL1 levelcontrol = (controlLEVEL1) GameObject.Find("ROOT").GetComponent(typeof(controlLEVEL1));//Find our script
			// SendMessage calls a method named RISE on every MonoBehaviour attached to ROOT's
			// GameObject, not only on controlLEVEL1.
			levelcontrol.SendMessage("RISE");
			SHOWTEXTOBJECT.SHOWTEXTBAR("Click the left and right edges to turn around while standing in the middle.",5);
			}
		
		// Level 2 has no controller call here. It starts with the FOVIN camera transition and its
		// sound instead.
		if(LEVEL2STARTED==0 && LEVELNUM==2) {
			SHOWTEXTOBJECT.SHOWTEXTBAR("Click the left and right edges to turn around while standing in the middle.",5);
			LEVEL2STARTED= 1;
			FOVIN();
			}
		
		// Level 3 starts its crushing walls, STARTBLOCKS on ROOT's controlLEVEL3.
		if(LEVEL3STARTED==0 && LEVELNUM==3) {
			LEVEL3STARTED= 1;
			((controlLEVEL3) GameObject.Find("ROOT").GetComponent(typeof(controlLEVEL3))).SendMessage("STARTBLOCKS");
			}
		
		
		}
		
	public virtual void  NOTE1 () {
		// The note text is shown only when note1got is 1. Otherwise a placeholder naming the note
		// appears, and NOTE2 to NOTE12 follow the same rule.
		if(note1got==1) TEXTSTUFF.text = "NOTE 1" + "\n" + "\n" + "I am leaving this note in the event that something bad happens to me. I am not exactly sure why I came here but if anyone finds this note, you will likely be here for the same reasons, whatever they may be. " + "\n" + "\n" + "There is no explanation that I can offer except a feeling so strong within that I was drawn to this place. To search for something other than the normal, for something beyond...for something inside." + "\n" + "\n" + "Someone or something calls us to this location and I have no idea who or what that is but I intend to find out."; 
		else TEXTSTUFF.text = "NOTE 1 NOT FOUND YET.";
		}
		
	public virtual void NOTE2 () {
		if(note2got==1) TEXTSTUFF.text = "NOTE 2" + "\n" + "\n" + "There are heavy stones placed around this area. I cannot lift them but they are brittle. If I had a tool I could probably break them apart!" + "\n" + "\n" + "In my dreams or rather in my nightmares there were five monoliths. Each one had a golden disk in its socket." + "\n" + "\n" + "I will look around for these disks and place them into the monoliths and see what happens. " + "\n" + "\n"+ "This hellish place conjures strange images in my mind and I feel that there is something infinitely dark and monstrous residing here, but I am compelled to continue."; 
		else TEXTSTUFF.text = "NOTE 2 NOT FOUND YET.";
		}
		
	public virtual void NOTE3 () {
		if(note3got==1) TEXTSTUFF.text = "NOTE 3" + "\n" + "\n" + "Many people have come to this place. I am but a drop in the darkest of oceans." + "\n" + "\n" + "Many find exactly what they are looking and some have no idea." + "\n" + "\n" + "You must ask yourself if you really want to know about this land's dark and horrific past? Do you want to know what is happening inside right at this very moment?" + "\n" + "\n" +"If the answer is yes, then by all means proceed and unlock what is within. If the answer is no, then I pity your future." + "\n" + "\n" +"Whatever has drawn you here will torment you without end. During every waking hour and every frightful dream, your mind will be wracked until you submit to the calling."; 
		else TEXTSTUFF.text = "NOTE 3 NOT FOUND YET.";
		}
		
	public virtual void NOTE4 () {
		if(note4got==1) TEXTSTUFF.text = "NOTE 4" + "\n" + "\n" + "I traveled through the dimensions and landed in a place of myth, a kind of hellhole of Greek legend. A darkened pit full of demons ruled by the mighty Typhoeus." + "\n" + "\n" + "This place reminds me of Tartarus, that great pit beneath the Earth's surface where Zeus banished his enemies for all eternity. Maybe that's what I have discovered?" + "\n" + "\n" + "What a load of rubbish! It's definitely unpleasant down here but it's just a cave. Nothing could possibly be alive down here, right?." + "\n" + "\n" + "I will climb out and explore along the way. I will leave notes like breadcrumbs in the event another explorer should follow in my brave footsteps." + "\n" + "\n" + "There are some very strange noises down here!"; 
		else TEXTSTUFF.text = "NOTE 4 NOT FOUND YET.";
		}
		
	public virtual void NOTE5 () { 
		// The text is built piece by piece in TEXTSTRING, with blank lines between paragraphs, and
		// only the finished string is copied into TEXTSTUFF.
		if(note5got==1) {
			TEXTSTRING = "NOTE 5" + "\n" + "\n";
			TEXTSTRING += "I tried to escape, I ran through all of their infernal traps and machinery but I was mortally wounded just before I crawled into this tunnel." + "\n" + "\n";
			TEXTSTRING += "I resigned myself to death and wrote this note using my last breath. Forgive me if it is brief." + "\n" + "\n";
			TEXTSTRING += "The Aberration is inside us. All of us. Don't you see? I have seen its physical form and that drove me to the edge of insanity. But far worse is what it has been doing to us all." + "\n" + "\n";
			TEXTSTRING += "It is a part of us. Maybe if it were to be destroyed we could begin to have true free will but how could such a creature be destroyed? Heaven, or in this case, hell only knows!" + "\n" + "\n";
			TEXTSTRING += "I heard this phrase muttered often down here, “Creatio ex nihilo” and I finally found out that it means “Creation out of nothing.” I shall soon join the void.";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 5 NOT FOUND YET.";
		}
		
	public virtual void  NOTE6 () { 
		if(note6got==1) {
			TEXTSTRING = "NOTE 6" + "\n" + "\n";
			TEXTSTRING += "I saw my friend Kelthar torn to pieces by one of those tall things. I don't know what they are or how they walk on the ceilings like gravity doesn't exist." + "\n" + "\n";
			TEXTSTRING += "It's insane down here, I have only been here a few days and already I feel like I am losing it." + "\n" + "\n";
			TEXTSTRING += "I met Kelthar on the first day. I was wandering around avoiding those things and he jumped out at me. He was apparently trying to escape them too. He gave me some water and a small amount of food." + "\n" + "\n";
			TEXTSTRING += "He told me many things about this place that I cannot believe are true. But I simply cannot bring myself to believe it yet. Unfortunately our talking gave away our position and those things came for us." + "\n" + "\n";
			TEXTSTRING += "I barely made it out alive but poor Kelthar was ripped to shreds by two of those demonic things. I can still hear his pitiful screams right up until the moment they decapitated him.";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 6 NOT FOUND YET.";
		}
		
	public virtual void NOTE7 () { 
		if(note7got==1) {
			TEXTSTRING = "NOTE 7" + "\n" + "\n";
			TEXTSTRING += "They allow us to write these notes but then they take them away, scatter them about, cut off our fingers and then laugh at our misery." + "\n" + "\n";
			TEXTSTRING += "They enjoy our pain as we beg for freedom, beg for our notes, beg for our deaths!" + "\n" + "\n";
			TEXTSTRING += "I have seen people taken away. Taken to see Typhoeus or Typhon or whatever they call it and they return sad pathetic broken people. Those things leave them here to die amongst us." + "\n" + "\n";
			TEXTSTRING += "They mutter its name over and over again. 'Typhoeus is within us all!' 'Typhoeus will rise again!' and things like that." + "\n" + "\n";
			TEXTSTRING += "They speak of a place called Tartarus and I do not know if that is the name of this place but whatever its name, it is a kind of hell. That's all I know!";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 7 NOT FOUND YET.";
		}
		
	public virtual void NOTE8 () { 
		if(note8got==1) {
			TEXTSTRING = "NOTE 8" + "\n" + "\n";
			TEXTSTRING += "I don't know how much sanity I have left and if anybody with more than I reads this, I am sure that they will find these tales outlandish. Please believe me when I tell you that Tartarus is real. Hell does exist!" + "\n" + "\n";
			TEXTSTRING += "Tartarus is the underworld. Typhon was banished here by greater things than itself during an era long ago, before man walked the earth. When man began to evolve with a helping hand from Typhon it placed a small piece of itself within us." + "\n" + "\n";
			TEXTSTRING += "Able to see through our eyes, control us to some degree and even experience our pleasures and pains. Why it kills, torments and tortures us and therefore itself I cannot fathom!";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 8 NOT FOUND YET.";
		}
		
	public virtual void NOTE9 () { 
		if(note9got==1) {
			TEXTSTRING = "NOTE 9" + "\n" + "\n";
			TEXTSTRING += "There are various types of demons down here from what I have seen. Small ones, tall ones and ones that defy logical description." + "\n" + "\n";
			TEXTSTRING += "They have access to forms of technology that may appear primitive but make no mistake, they are far more advanced than the world I came from." + "\n" + "\n";
			TEXTSTRING += "A form of travel so advanced I cannot even begin to describe it. You must have already experienced it when you inserted the disks into the monoliths! There are hundreds of such sites dotted around the globe." + "\n" + "\n";
			TEXTSTRING += "The Aberration Inside draws us towards these sites. When called, We walk blindly towards hell hardly knowing that our fate will not be a good one. Yet it, Typhoeus or Typhon or whatever its name is, has utter control over us!";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 9 NOT FOUND YET.";
		}
		
	public virtual void NOTE10 () { 
		if(note10got==1) {
			TEXTSTRING = "NOTE 10" + "\n" + "\n";
			TEXTSTRING += "This place has hundreds of levels. You will only experience a tiny portion before they decide to drain you of your so called soul. No one has ever escaped so don't even entertain the thought." + "\n" + "\n";
			TEXTSTRING += "They seem to exist on our pain and misery. In fact they call it 'misery juice'...the stuff they extract from within our brains with a giant syringe. The pain is generally such that most people pass out when being harvested." + "\n" + "\n";
			TEXTSTRING += "Our pain and torment obviously creates some kind of chemical in our brains and these things desire it like a drug! But that doesn't stop them from gnawing on our flesh whenever they feel the need.";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 10 NOT FOUND YET.";
		}
		
	public virtual void NOTE11 () { 
		if(note11got==1) {
			TEXTSTRING = "NOTE 11" + "\n" + "\n";
			TEXTSTRING += "The Nemesis Tablet is a fabled myth. A long forgotten hope that men on the edge of sanity cling to in desperation. It contains a power bestowed upon it by the things greater than Typhon!" + "\n" + "\n";
			TEXTSTRING += "What a load of rubbish. How could a few chunks of rock brought together destroy the immensity of sprawling evil that is Typhon? Do not waste your time and energy thinking of such things." + "\n" + "\n";
			TEXTSTRING += "I have seen a few pieces lying around. Do you think that they would just leave them lying around if it was something that could potentially harm Typhon?";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 11 NOT FOUND YET.";
		}
		
	public virtual void NOTE12 () { 
		if(note12got==1) {
			TEXTSTRING = "NOTE 12" + "\n" + "\n";
			TEXTSTRING += "If you could find all nine pieces of the Nemesis Tablet and escape from this place the resulting force could destroy this realm and everything in it including Typhoeus!" + "\n" + "\n";
			TEXTSTRING += "Typhoeus only reaches into this dimension with a limb, a small part of it has a massive influence over everyone on the planet. Yet if the portal through which it reaches into our reality could be closed, we might all be freed." + "\n" + "\n";
			TEXTSTRING += "Many try to escape. I have even heard that some have succeeded in escaping but only because Typhoeus allows them to, just so that they become another pawn walking the Earth amongst the human race!";
			TEXTSTUFF.text = TEXTSTRING;
			}
		 else TEXTSTUFF.text = "NOTE 12 NOT FOUND YET.";
		}
		
		
	/// <summary>
	/// Wraps from 12 to 1 and otherwise steps up by one, for example from 5 to 6. Notes not yet
	/// found show their placeholder, so paging visits every index.
	/// </summary>
	public virtual void NOTERIGHT () { 
		// totalnotes total = 12
		if(LASTNOTEGOT<totalnotes) LASTNOTEGOT += 1; else LASTNOTEGOT = 1;
		print("LAST NOTE GOT = " + LASTNOTEGOT);
		SHOWNOTE(LASTNOTEGOT);
		SOUND.playTAKE();
		}
		
	public virtual void NOTELEFT () { 
		// The mirror of NOTERIGHT: from 1 it wraps to totalnotes, which is 12, and otherwise steps
		// down by one.
		if(LASTNOTEGOT>1) LASTNOTEGOT -= 1; else LASTNOTEGOT = totalnotes;
		print("LAST NOTE GOT = " + LASTNOTEGOT);
		SHOWNOTE(LASTNOTEGOT);		
		SOUND.playTAKE();
		}
		
	/// <summary>
	/// Passes 60, 179 and 2 to the camera tool. FOVIN passes the same range in reverse, 179 to 60,
	/// and both play the teleport sound.
	/// </summary>
	public virtual void FOVOUT () {
		cameratools.FOVIN2OUT(60,179,2);
		SOUND.playTELEPORT1();
		}
		
	public virtual void FOVIN () {
		cameratools.FOVIN2OUT(179,60,2);
		SOUND.playTELEPORT1();
		}
		
	public virtual void OPENFLOWCHART () {
		// Setting CLICKSACTIVE to 0 is this method's only state change. CLOSEFLOWCHART or the next
		// SHOWNOTE sets it back to 1.
		CLICKSACTIVE = 0;
		print("OPEN FLOWCHART FUNCTION CALLED");
		}

	public virtual void  CLOSEFLOWCHART () {
		
		CLICKSACTIVE = 1;

		}
	
	public virtual void  CLEARTEXT () {
		itemMODE = 1;
		DESCRIPTION = "";
		}
		
	/// <summary>
	/// Resets itemACTIVE as well, which CLEARTEXT leaves alone.
	/// </summary>
	public virtual void  CLEARITEM () {
		itemACTIVE = 1;
		itemMODE = 1;
		DESCRIPTION = "";
		}
	
	public virtual void  CLOSECANVAS (string name) {
		// Destroys the first active object with the given name. Instantiate appends "(Clone)" to
		// copied objects, so a panel made by SHOWCANVAS is named "CREDITS(Clone)", and that is the
		// name to pass here.
		Destroy(GameObject.Find(name));
		print("CLOSECANVAS CLICKED");
	}

	public virtual void  SHOWCANVAS () {
		print("SHOWCANVAS CLICKED");
		// Creates a new copy of the CREDITS prefab from a Resources folder on each call.
		// SHOWHOWTOPLAY and SHOWQUIT do the same with their own prefabs.
		Instantiate(Resources.Load("CREDITS") as GameObject);
	}
	
	public virtual void  SHOWHOWTOPLAY () {
		print("HOWTOPLAY CLICKED");
		Instantiate(Resources.Load("HOWTOPLAY") as GameObject);
	}
	
	/// <summary>
	/// The level sequence is 1 to 2 to 3, then 4 or 5 depending on ROUTE, then 6, then 7 or 8
	/// depending on piecesgot. Every branch saves LEVELNUM and ROOM 1, flushes, mirrors the values
	/// in the fields and loads the scene named levelN. LEVELNUM 7, 8 or any other value matches no
	/// branch, so nothing loads.
	/// </summary>
	public virtual void  ENDLEVEL () {
		NEWlevelloaded = false;
		DESCRIPTION = "";
		itemACTIVE = 1;
		itemMODE = 1;
		// Because this is an else-if chain, at most one branch runs per call, so a single call
		// never skips a level.
		if(LEVELNUM==1 && !NEWlevelloaded) {
			NEWlevelloaded = true;
			print("LOAD LEVEL 2 NOW!!!!!!!!!!!!!!!!");
			PlayerPrefs.SetInt ("LEVELNUM",2);
			PlayerPrefs.SetInt ("ROOM",1);
			PlayerPrefs.Save();
			LEVELNUM = 2;
			ROOM =1;
			Application.LoadLevel("level2");
			}
		else if(LEVELNUM==2 && !NEWlevelloaded) {
			NEWlevelloaded = true;
			print("LOAD LEVEL 3 NOW!!!!!!!!!!!!!!!!");
			PlayerPrefs.SetInt ("LEVELNUM",3);
			PlayerPrefs.SetInt ("ROOM",1);
			PlayerPrefs.Save();
			LEVELNUM = 3;
			ROOM = 1;
			Application.LoadLevel("level3");
			}	
		else if(LEVELNUM==3 && !NEWlevelloaded) {
			NEWlevelloaded = true;
			// Only "LEFT" and "RIGHT" lead to a scene load. Any other ROUTE value leaves the level
			// unchanged, although NEWlevelloaded is already true.
			if(ROUTE == "LEFT") {
				print("LOAD LEVEL 4 LEFT ROUTE");
				PlayerPrefs.SetInt ("LEVELNUM",4);
				PlayerPrefs.SetInt ("ROOM",1);
				PlayerPrefs.Save();
				LEVELNUM = 4;
				ROOM = 1;
				Application.LoadLevel("level4");
				}
			else if(ROUTE == "RIGHT") {
				print("LOAD LEVEL 5 RIGHT ROUTE");
				PlayerPrefs.SetInt ("LEVELNUM",5);
				PlayerPrefs.SetInt ("ROOM",1);
				PlayerPrefs.Save();
				LEVELNUM = 5;
				ROOM = 1;
				Application.LoadLevel("level5");
				}
			}
				
		else if(LEVELNUM==4 && !NEWlevelloaded) {
			NEWlevelloaded = true;
			print("LOAD LEVEL 6 NOW!!!!!!!!!!!!!!!!");
			PlayerPrefs.SetInt ("LEVELNUM",6);
			PlayerPrefs.SetInt ("ROOM",1);
			PlayerPrefs.Save();
			LEVELNUM = 6;
			ROOM = 1;
			Application.LoadLevel("level6");
			}
				
		else if(LEVELNUM==5 && !NEWlevelloaded) {
			NEWlevelloaded = true;
			print("LOAD LEVEL 6 NOW!!!!!!!!!!!!!!!!");
			PlayerPrefs.SetInt ("LEVELNUM",6);
			PlayerPrefs.SetInt ("ROOM",1);
			PlayerPrefs.Save();
			LEVELNUM = 6;
			ROOM = 1;
			Application.LoadLevel("level6");
			}
		else if(LEVELNUM==6 && !NEWlevelloaded) {
			NEWlevelloaded = true;
			if(piecesgot<9) { // Level 7 is loaded unless all nine tablet pieces were found, in which case level 8 follows.
			print("LOAD LEVEL 7 NOW!!!!!!!!!!!!!!!!");
			PlayerPrefs.SetInt ("LEVELNUM",7);
			PlayerPrefs.SetInt ("ROOM",1);
			PlayerPrefs.Save();
			LEVELNUM = 7;
			ROOM = 1;
			Application.LoadLevel("level7");
			}
			else if(piecesgot>=9) {
				print("LOAD LEVEL 8 NOW!!!!!!!!!!!!!!!!");
				PlayerPrefs.SetInt ("LEVELNUM",8);
				PlayerPrefs.SetInt ("ROOM",1);
				PlayerPrefs.Save();
				LEVELNUM = 8;
				ROOM = 1;
				Application.LoadLevel("level8");
				}
			}
		}
	public virtual void  CLICKQUIT () {
		
		// Loads the title scene on the first click only. Nothing is saved here beyond what earlier
		// calls already wrote.
		if(quitclicked==0){
			quitclicked = 1;
			Application.LoadLevel("title");
			}
		
		}
		
	public virtual void  SHOWQUIT() {
		Instantiate(Resources.Load("QUIT") as GameObject);
		}
		
	public virtual void  CLICKZALVEVIO () {
		// Opens the developer's store page in the system browser. CLICKSOLDARIO and
		// CLICKWALKTHROUGH work the same way with their own pages.
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en_GB");

	}
	
	public virtual void  CLICKSOLDARIO () {
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Publisher&hl=en_GB");

	}
	
	public virtual void CLICKWALKTHROUGH () {
		Application.OpenURL("http://publisher.example/guide/the-aberration-inside-walkthrough");
		}

	/// <summary>
	/// Unity passes true when the application gains focus and false when it loses it. The value is
	/// stored as it arrives, so paused is true while focused. Example: losing focus with no popup
	/// creates the PAUSE prefab, and regaining focus destroys it.
	/// </summary>
	public virtual void OnApplicationFocus(bool focusStatus) {
    print("APPLICATION FOCUS = " + focusStatus);
    paused = focusStatus;
	PAUSESTUFF();
	}
	
	public virtual void PAUSESTUFF () {
		// Each branch flips pausevisible, so calling again with the same focus value does nothing,
		// and a popup is created or destroyed at most once per focus change.
		if(paused==true && pausevisible==true) {
			print("NOT PAUSED");
			pausevisible=false;
			Destroy(popupobject);
			}
		else if(paused==false && pausevisible==false) {
			print("PAUSED");
			pausevisible=true;
			popupobject = Instantiate(Resources.Load("PAUSE") as GameObject);
			}
		}

}
