/*
 * Runs a first-person puzzle level as a state machine keyed on VARS.CAMPOSITION, the numbered
 * camera spot the player stands at. Main looks up the scene objects and the shared components on
 * ROOT, resets the puzzle flags and schedules STARTLEVEL4. After that, Update runs each frame: it
 * first turns the camera, then raycasts from the mouse so checkOVERS can set the hover text and
 * cursor icon, and on a left click passes the hit collider's name to CHECKCLICKS. CHECKCLICKS
 * moves the camera between spots and advances the puzzles: eyeballs, a ten-step press sequence,
 * two floor panels and two door buttons. Its last step schedules DROPATTACK, whose timed Invokes
 * black out the screen and end the level, while progress, score, item and description live on the
 * shared globalvars component.
 */
using UnityEngine;
using System;

[Serializable]
public class controlLEVEL4 : MonoBehaviour //FIRST PERSON LEVEL
{
	private globalvars global ;

    /// <summary>
    /// Shared globalvars component on ROOT holding camera spot, active item, cursor icon mode,
    /// description text and score; nearly every method here reads or writes it, so Main must have
    /// run before Update touches it.
    /// </summary>
    private globalvars VARS;
    /// <summary>
    /// Camera mover on ROOT; its cameramoving flag blocks hover and click handling in Update, and
    /// TURNCAMERA also raises it while a turn button is held.
    /// </summary>
    private cameramovetools cameratools;
    private audiomanager SFX;
    private lockpickstuff PICK;

    /// <summary>
    /// Found in Main and hidden when the man at camera spot 14 is killed.
    /// </summary>
    private GameObject talkbutton1;
    /// <summary>
    /// Guards the kill at spot 14 so its score and effects happen once.
    /// </summary>
    public bool dude1dead;

    /// <summary>
    /// Full-screen black object found and hidden in Main; BLACKOUTNOW shows it during the ending.
    /// </summary>
    public GameObject BLACKOUT;

    /// <summary>
    /// Found and hidden in Main, then revealed and scaled in when the man at spot 14 dies.
    /// </summary>
    public GameObject bloodstain1 ;

    /// <summary>
    /// Particle systems found by name in Main, each played at its event: smoke when the doors open,
    /// eye blood at each eyeball, man1BLOOD at the kill.
    /// </summary>
    public ParticleSystem finalSMOKE ;
    public ParticleSystem EYEBLOODparticles1 ;
    public ParticleSystem EYEBLOODparticles2 ;
    public ParticleSystem EYEBLOODparticles3 ;
    public ParticleSystem EYEBLOODparticles4 ;
    public ParticleSystem EYEBLOODparticles5 ;
    public ParticleSystem EYEBLOODparticles6 ;
    public ParticleSystem man1BLOOD ;

    /// <summary>
    /// Text panel component from MAINPANEL, used for the five-second text bar after the kill.
    /// </summary>
    public SHOWSOMETEXT SHOWTEXTOBJECT;

    /// <summary>
    /// Grappling hook props found while active in Main and then hidden; hooks 1 to 4 appear on the
    /// climbs from spots 1, 8, 13 and 18, and hooks 5 and 6 on the two eyeballs at spot 21.
    /// </summary>
    private GameObject ghook1 ;
    private GameObject ghook2 ;
    private GameObject ghook3 ;
    private GameObject ghook4 ;
    private GameObject ghook5 ;
    private GameObject ghook6 ;

    /// <summary>
    /// Set to 1 once eyeball4 or eyeball5 at spot 21 has been hooked, so each hit runs once; the
    /// eyeball is deactivated there and GameObject.Find would no longer return it.
    /// </summary>
    public int hook1done = 0 ;
    public int hook2done = 0 ;
    /// <summary>
    /// The two door buttons at spot 21 must be pressed in order; the second also sets
    /// finaldoordone, the gate for the CAM21END exit click.
    /// </summary>
    public int switch1done = 0 ;
    public int switch2done = 0 ;
    public int finaldoordone = 0 ;

    /// <summary>
    /// Once-only guards for eyeballs 2, 3 and 6, whose objects are deactivated on the first hit so
    /// a repeated Find would return null.
    /// </summary>
    private int eye2done ;
    private int eye3done ;
    private int eye4done ;
    private int eye5done ;
    private int eye6done ;
    private int eye7done ;

    private int backcode = 1;
    /// <summary>
    /// Mirror of the left mouse button, 1 while held; TURNCAMERA keeps turning only while it stays
    /// 1.
    /// </summary>
    private int buttondown = 0;
    /// <summary>
    /// Shared by the hover raycast and the click raycast in Update; the click test recasts the same
    /// ray and overwrites hit.
    /// </summary>
    private Ray ray ;
    private RaycastHit hit ;
    /// <summary>
    /// Name of the last clicked collider; CHECKCLICKS matches on it, and TURNCAMERA reads it for
    /// LEFT or RIGHT and empties it on release.
    /// </summary>
    public string clicked;
    /// <summary>
    /// Collider name under the mouse from the last hover raycast that passed Update's gates; it
    /// keeps its old value while those gates are closed.
    /// </summary>
    private string overSTUFF;
    /// <summary>
    /// True when the hovered collider is tagged SPIKES, which makes checkOVERS clear the
    /// description.
    /// </summary>
    private bool overSPIKES;

    /// <summary>
    /// Floor 1 opens from eyeball1 at spot 5 and gates the climb from spot 1 to 8; floor 2 opens
    /// when the press sequence finishes and gates the climb from spot 8 to 12.
    /// </summary>
    public int floor1opened = 0;
    public int floor2opened = 0;

    /// <summary>
    /// Ten-step press sequence: numberN is accepted only when numberN-1 is done and numberN is not,
    /// so out-of-order presses are ignored and nothing resets progress. The steps are spread over
    /// spots: 0 at 8, 1 at 9, 2 at 8, 3 at 11, 4 at 10, 5 at 9, 6 at 10, 7 at 11, 8 and 9 at 8.
    /// </summary>
    public int number0done = 0;
    public int number1done = 0;
    public int number2done = 0;
    public int number3done = 0;
    public int number4done = 0;
    public int number5done = 0;
    public int number6done = 0;
    public int number7done = 0;
    public int number8done = 0;
    public int number9done = 0;

    public int dial1outer = 0 ;
    public int dial1inner = 0 ;

    public bool turning = false;
    public bool escaped;
    public bool secret1opened;
    public bool attacking;
    public string TEXTSTRING;

    private bool loadclicked ;

    public GameObject MAINCAMERA;
    /// <summary>
    /// Current yaw rate in degrees per second: -80 while turning left, 80 while turning right,
    /// eased back to 0 after release.
    /// </summary>
    public float TURNSPEED;
    /// <summary>
    /// Turn input: 0 none, 1 left held, 2 right held.
    /// </summary>
    public int TDIRECTION;
    /// <summary>
    /// Last turn direction, kept after release so TURNCAMERA knows which way to ease TURNSPEED back
    /// to 0.
    /// </summary>
    public string TURNING = "NONE";
    public int direction;

    /// <summary>
    /// Navigation buttons found by name in Main and toggled through SHOWBUTTONS.
    /// </summary>
    public GameObject BUTTONBACK;
    public GameObject BUTTONLEFT;
    public GameObject BUTTONRIGHT;

    /// <summary>
    /// Per-level temporary store: ENDALL and ENDLEVEL4 call its DESTROYVARS before ending, and
    /// ADDREWARD uses its reward1 flag.
    /// </summary>
    public tempvars TEMPvars;

    /// <summary>
    /// Only clears turning; TURNCAMERA works from TDIRECTION and TURNING, not from this flag.
    /// </summary>
    public void SETTURNINGFALSE(){
        turning = false;
    }

    /// <summary>
    /// Run by Invoke from Main 0.1 s later. It shows the intro text, records level 4 and room 1
    /// both on VARS and in PlayerPrefs, enables clicks and shows the turn buttons.
    /// </summary>
    public void STARTLEVEL4(){

        TEXTSTRING = "I felt my way through the darkness filled with a mix of sharp edges and cubic constructs until I found a doorway with a short Latin phrase scratched into it!\n\n";
        TEXTSTRING = TEXTSTRING + "GRAVIORA MANENT was scratched hundreds of times into the door. Somehow I know that this means 'greater dangers await' and that cannot be good for me.\n\n";
        TEXTSTRING = TEXTSTRING + "I felt around in the gloom and found a block on the wall. I pressed it and another door opened into a room whose warped geometric shape greatly disturbs my mental faculties.\n\n";
        TEXTSTRING = TEXTSTRING + "The door shut behind me which meant that I had no choice but to continue forward.";
        VARS.SHOWTEXTMESSAGE(TEXTSTRING) ;

        VARS.LEVELNUM = 4 ;
        PlayerPrefs.SetInt("LEVELNUM",4);
        VARS.ROOM = 1 ;
        PlayerPrefs.SetInt("ROOM",1);
        VARS.CLICKSACTIVE = 1;
        // Writes the two keys to storage now instead of leaving them in memory until the
        // application quits.
        PlayerPrefs.Save();

        SHOWBUTTONS("101");//show left and right buttons

    }

    /// <summary>
    /// Per-frame loop whose order matters. TURNCAMERA runs first, so a LEFT or RIGHT click
    /// registered later in the same frame starts turning only on the next frame. buttondown is
    /// updated after TURNCAMERA, so turning stops one frame after the button is released.
    /// </summary>
    public void Update(){

        TURNCAMERA();

        // Debug shortcuts, active only when VARS.TESTING is 1: keys 1 to 5 jump to spots 8, 12,
        // 18, 21 and 23; 2 and 3 also slide both floors open so the later climbs are allowed; 5
        // starts the ending; 0 opens the floors; Space resets all globals; 9 ends the level.
        if (VARS.TESTING == 1){
            // 1 = TESTING (SHOW ALL CONTROLS)

            if (Input.GetKeyDown("1")){
                VARS.CLICKSACTIVE = 1 ;
                VARS.CAMPOSITION = 8;
                cameratools.Movetotarget("CAM8",VARS.camspeed);
                CLEARTEXT();
            } else
            if (Input.GetKeyDown("2")){
                VARS.CLICKSACTIVE = 1 ;
                VARS.CAMPOSITION = 12;
                cameratools.Movetotarget("CAM12",VARS.camspeed);
                CLEARTEXT();
                iTween.MoveBy(GameObject.Find("openfloor"), iTween.Hash("x",25.0f,"time",1.0f,"easetype","linear"));
                floor1opened = 1 ;
                iTween.MoveBy(GameObject.Find("openfloor2"), iTween.Hash("x",25.0f,"time",1.0f,"easetype","linear"));
                floor2opened = 1 ;
            } else
            if (Input.GetKeyDown("3")){
                VARS.CLICKSACTIVE = 1 ;
                VARS.CAMPOSITION = 18;
                cameratools.Movetotarget("CAM18",VARS.camspeed);
                CLEARTEXT();
                iTween.MoveBy(GameObject.Find("openfloor"), iTween.Hash("x",25.0f,"time",1.0f,"easetype","linear"));
                floor1opened = 1 ;
                iTween.MoveBy(GameObject.Find("openfloor2"), iTween.Hash("x",25.0f,"time",1.0f,"easetype","linear"));
                floor2opened = 1 ;
            } else
            if (Input.GetKeyDown("4")){
                VARS.CLICKSACTIVE = 1 ;
                VARS.CAMPOSITION = 21;
                cameratools.Movetotarget("CAM21",VARS.camspeed);
                CLEARTEXT();
            } else
            if (Input.GetKeyDown("5")){
                VARS.CLICKSACTIVE = 1 ;
                VARS.CAMPOSITION = 23;
                // Spot 23 is reached at four times camspeed with a four-second lead into
                // DROPATTACK, as on the normal CAM21END exit.
                cameratools.Movetotarget("CAM23",VARS.camspeed*4);
                CLEARTEXT();
                Invoke("DROPATTACK",4);
            } else
            if (Input.GetKeyDown("0")){
                iTween.MoveBy(GameObject.Find("openfloor"), iTween.Hash("x",25.0f,"time",5.0f,"easetype","linear"));
                floor1opened = 1 ;
                iTween.MoveBy(GameObject.Find("openfloor2"), iTween.Hash("x",25.0f,"time",5.0f,"easetype","linear"));
                floor2opened = 1 ;
                SFX.playUNLOCK5();
            } else if (Input.GetKeyDown (KeyCode.Space)) {
				VARS.resetALLVARS();
				print ("ALL VARS RESET!!!!!!!!!!!!!");
			} else if (Input.GetKeyDown ("9") && !loadclicked) { 
				loadclicked = true;
				VARS.ENDLEVEL();
				print ("LOAD NEXT LEVEL!!!!!!!!!!!!!");
			}
        }

        // Hover pass runs only when no camera move or turn is active, no inventory or background
        // panel is open and clicks are enabled; checkOVERS then updates the description from
        // overSTUFF.
        ray = Camera.main.ScreenPointToRay (Input.mousePosition);	// check to see if we hit something
        if ((Physics.Raycast(ray, out hit)) && !cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1){
            overSTUFF = hit.collider.name;
            if (hit.collider.tag == "SPIKES") overSPIKES = true; else overSPIKES = false;
            checkOVERS();
        }

        if (Input.GetMouseButtonDown(0)) buttondown = 1;
        if (Input.GetMouseButtonUp(0)) buttondown = 0;
        
        // Click pass uses the same gates as hover, plus a check that the pointer is not over a UI
        // element, so a click on the UI does not also hit a world collider behind it. CLEARTEXT
        // resets icon and description before the handler runs.
        if (Input.GetMouseButtonDown(0) && !cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0
            && VARS.CLICKSACTIVE == 1 && Physics.Raycast(ray, out hit) && !UnityEngine.EventSystems.EventSystem.current.IsPointerOverGameObject()){
            print ("OBJECT CLICKED = " + hit.collider.name);

            clicked = hit.collider.name;
            CLEARTEXT();
            CHECKCLICKS();
        }
    }

    /// <summary>
    /// Dispatches first on VARS.CAMPOSITION, then on the clicked collider name; a name with no
    /// branch at the current spot is ignored. Each move sets CAMPOSITION and the button layout so
    /// the next click is routed to the new spot. Forward moves play footsteps and BACK returns play
    /// the reversed footsteps.
    /// </summary>
    public void CHECKCLICKS(){

        if (VARS.CAMPOSITION == 1){
            if (clicked == "CAM2HIT"){
                print ("CAM 2 CLICKED");
                cameratools.Movetotarget("CAM2",VARS.camspeed);
                VARS.CAMPOSITION = 2;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM3HIT"){
                print ("CAM 3 CLICKED");
                cameratools.Movetotarget("CAM3",VARS.camspeed);
                VARS.CAMPOSITION = 3;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM4HIT"){
                print ("CAM 4 CLICKED");
                cameratools.Movetotarget("CAM4",VARS.camspeed);
                VARS.CAMPOSITION = 4;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "t1inner1" || clicked == "t1inner2"){
                print ("t1 inners CLICKED");
                cameratools.Movetotarget("CAM4",VARS.camspeed);
                VARS.CAMPOSITION = 4;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM5HIT"){
                print ("CAM 5 CLICKED");
                cameratools.Movetotarget("CAM5",VARS.camspeed);
                VARS.CAMPOSITION = 5;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM6HIT"){
                print ("CAM 6 CLICKED");
                cameratools.Movetotarget("CAM6",VARS.camspeed);
                VARS.CAMPOSITION = 6;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM7HIT"){
                print ("CAM 7 CLICKED");
                cameratools.Movetotarget("CAM7",VARS.camspeed);
                VARS.CAMPOSITION = 7;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM8HIT" && VARS.itemACTIVE == 5 && floor1opened == 1){
                print ("CLIMB UP GRAPPLE HOOK");
                cameratools.Movetotarget("CAM8",VARS.camspeed*2);
                VARS.CAMPOSITION = 8;
                SHOWBUTTONS("101");
                VARS.itemACTIVE = 1;
                VARS.itemMODE = 1;//change icon to head
                ghook1.SetActive(true);
                iTween.MoveFrom(ghook1, iTween.Hash("y", 0, "time", 0.5f));
                iTween.MoveTo(ghook1, iTween.Hash("y", -10, "time", 0, "delay", 1));
                SFX.playHOOK();
            }
        } else if (VARS.CAMPOSITION == 2){
            if (clicked == "BACK"){
                print ("CAM 2 BACK CLICKED");
                cameratools.Movetotargetonly("CAM1",VARS.camspeed);
                VARS.CAMPOSITION = 1;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            }
        } else if (VARS.CAMPOSITION == 3){
            if (clicked == "BACK"){
                print ("CAM 3 BACK CLICKED");
                cameratools.Movetotargetonly("CAM1",VARS.camspeed);
                VARS.CAMPOSITION = 1;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            }
        } else if (VARS.CAMPOSITION == 4){
            if (clicked == "BACK"){
                print ("CAM 4 BACK CLICKED");
                cameratools.Movetotargetonly("CAM1",VARS.camspeed);
                VARS.CAMPOSITION = 1;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            } else
            if (clicked == "t1inner1" && VARS.t1sides >= 2){
                print ("t1 inner1 CLICKED");
                iTween.ScaleTo(GameObject.Find("t1inner1"), iTween.Hash("y",0.0f,"x",0.0f,"z",0.0f,"time",1.0f));
                SFX.playRANDOMRISE();
            } else
            if (clicked == "t1inner2" && VARS.t1sides >= 2){
                print ("t1 inner2 CLICKED");
                iTween.ScaleTo(GameObject.Find("t1inner2"), iTween.Hash("y",0.0f,"x",0.0f,"z",0.0f,"time",1.0f));
                SFX.playRANDOMRISE();
            }
        } else if (VARS.CAMPOSITION == 5){
            if (clicked == "BACK"){
                print ("CAM 5 BACK CLICKED");
                cameratools.Movetotargetonly("CAM1",VARS.camspeed);
                VARS.CAMPOSITION = 1;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            } else if (clicked == "eyeball1" && floor1opened == 0){
                // Items 2 and 3 are the accepted values for the eyeball and kill interactions in
                // this class; with any other item the click does nothing.
                if (VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3) {
                    GameObject.Find("eyeball1").SetActive(false);
                    SFX.playSQUELCH();
                    EYEBLOODparticles1.Play();
                    print ("EYE CLICKED open floor 1");
                    floor1opened = 1 ;
                    // The floor slides 25 units on x over 5 s after a 2 s delay, matching the
                    // delayed unlock sound. The camera makes its two-camera move while all buttons
                    // are hidden, and showBACK restores BACK after 9 s.
                    iTween.MoveBy(GameObject.Find("openfloor"), iTween.Hash("x",25.0f,"time",5.0f,"delay",2.0f,"easetype","linear"));
                    SFX.playUNLOCK5DELAY2();
                    cameratools.movevia2cameras("CAM5a",4,"CAM5",1,8,5);
                    SHOWBUTTONS("000");
                    Invoke("showBACK",9);
                }
            }
        } else if (VARS.CAMPOSITION == 6){
            if (clicked == "BACK"){
                print ("CAM 6 BACK CLICKED");
                cameratools.Movetotargetonly("CAM1",VARS.camspeed);
                VARS.CAMPOSITION = 1;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            }
        } else if (VARS.CAMPOSITION == 7){
            if (clicked == "BACK"){
                print ("CAM 7 BACK CLICKED");
                cameratools.Movetotargetonly("CAM1",VARS.camspeed);
                VARS.CAMPOSITION = 1;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            }
        } else if (VARS.CAMPOSITION == 8){
            if (clicked == "CAM9HIT"){
                print ("CAM 9 CLICKED");
                cameratools.Movetotarget("CAM9",VARS.camspeed);
                VARS.CAMPOSITION = 9;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();

            } else if (clicked == "eyeball2" && eye2done == 0){
                if (VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3) {
                    eye2done = 1;
                    GameObject.Find("eyeball2").SetActive(false);
                    SFX.playSQUELCH();
                    EYEBLOODparticles2.Play();
                }

            } else if (clicked == "number0" && number0done == 0){
                print ("number 0 CLICKED");
                iTween.MoveBy(GameObject.Find("number0"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number0done = 1;
                SFX.playLOCKCLICK();
            } else if (clicked == "number2" && number1done == 1 && number2done == 0){
                print ("number 2 CLICKED");
                iTween.MoveBy(GameObject.Find("number2"), iTween.Hash("z",-0.5f,"time",0.2f,"easetype","linear"));
                number2done = 1;
                SFX.playLOCKCLICK();
            } else if (clicked == "number8" && number7done == 1 && number8done == 0){
                print ("number 8 CLICKED");
                iTween.MoveBy(GameObject.Find("number8"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number8done = 1;
                SFX.playLOCKCLICK();
            } else if (clicked == "number9" && number8done == 1 && number9done == 0){
                print ("number 9 CLICKED - COMPLETE = open door");
                iTween.MoveBy(GameObject.Find("number9"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number9done = 1;
                SFX.playLOCKCLICK();
                floor2opened = 1 ;
                iTween.MoveBy(GameObject.Find("openfloor2"), iTween.Hash("x",25.0f,"time",2.0f,"easetype","linear"));
                SFX.playUNLOCK5();
            } else if (clicked == "CAM8CLIMB" && VARS.itemACTIVE == 5 && floor2opened == 1){
                print ("CLIMB UP GRAPPLE HOOK 2");
                cameratools.Movetotarget("CAM12",VARS.camspeed*2);
                VARS.CAMPOSITION = 12;
                SHOWBUTTONS("101");
                VARS.itemACTIVE = 1;
                VARS.itemMODE = 1;//change icon to head
                ghook2.SetActive(true);
                iTween.MoveFrom(ghook2, iTween.Hash("y", 0, "time", 0.5f));
                iTween.MoveTo(ghook2, iTween.Hash("y", -10, "time", 0, "delay", 1));
                SFX.playHOOK();
            }
        } else if (VARS.CAMPOSITION == 9){
            // At spot 9 the first chain handles walking to spots 10 and 11. The following if
            // starts a separate chain that is checked as well, but it acts only on other names.
            if (clicked == "CAM10HIT"){
                print ("CAM 10 CLICKED");
                cameratools.Movetotarget("CAM10",VARS.camspeed);
                VARS.CAMPOSITION = 10;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM11HIT"){
                print ("CAM 11 CLICKED");
                cameratools.Movetotarget("CAM11",VARS.camspeed);
                VARS.CAMPOSITION = 11;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            }
            // Clicking CAM9HIT at spot 9 returns to spot 8.
            if (clicked == "CAM9HIT"){
                print ("CAM 9 CLICKED");
                cameratools.Movetotargetonly("CAM8",VARS.camspeed);
                VARS.CAMPOSITION = 8;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "number1" && number0done == 1 && number1done == 0){
                print ("number 1 CLICKED");
                iTween.MoveBy(GameObject.Find("number1"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number1done = 1;
                SFX.playLOCKCLICK();
            } else if (clicked == "number5" && number4done == 1 && number5done == 0){
                print ("number 5 CLICKED");
                iTween.MoveBy(GameObject.Find("number5"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number5done = 1;
                SFX.playLOCKCLICK();
            }
        } else if (VARS.CAMPOSITION == 10){
            if (clicked == "BACK"){
                print ("CAM 10 BACK CLICKED");
                cameratools.Movetotarget("CAM9",VARS.camspeed);
                VARS.CAMPOSITION = 9;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            } else if (clicked == "number4" && number3done == 1 && number4done == 0){
                print ("number 4 CLICKED");
                iTween.MoveBy(GameObject.Find("number4"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number4done = 1;
                SFX.playLOCKCLICK();
            } else if (clicked == "number6" && number5done == 1 && number6done == 0){
                print ("number 6 CLICKED");
                iTween.MoveBy(GameObject.Find("number6"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number6done = 1;
                SFX.playLOCKCLICK();
            }
        } else if (VARS.CAMPOSITION == 11){
            if (clicked == "BACK"){
                print ("CAM 11 BACK CLICKED");
                cameratools.Movetotarget("CAM9",VARS.camspeed);
                VARS.CAMPOSITION = 9;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            } else if (clicked == "CAM11HIT2"){
                print ("CAM 11 HIT 2 CLICKED");
                cameratools.Movetotarget("CAM10",VARS.camspeed);
                VARS.CAMPOSITION = 10;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPSREV();
            } else if (clicked == "number3" && number2done == 1 && number3done == 0){
                print ("number 3 CLICKED");
                iTween.MoveBy(GameObject.Find("number3"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number3done = 1;
                SFX.playLOCKCLICK();
            } else if (clicked == "number7" && number6done == 1 && number7done == 0){
                print ("number 7 CLICKED");
                iTween.MoveBy(GameObject.Find("number7"), iTween.Hash("z",-0.3f,"time",0.2f,"easetype","linear"));
                number7done = 1;
                SFX.playLOCKCLICK();
            }
        } else if (VARS.CAMPOSITION == 12){
            if (clicked == "CAM12HIT"){
                print ("CAM 12 CLICKED");
                cameratools.Movetotarget("CAM13",VARS.camspeed);
                VARS.CAMPOSITION = 13;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            }
        } else if (VARS.CAMPOSITION == 13){
            if (clicked == "CAM13HIT"){
                print ("CAM 13 CLICKED");
                cameratools.Movetotarget("CAM14",VARS.camspeed);
                VARS.CAMPOSITION = 14;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM12HIT"){
                print ("CAM 12 CLICKED");
                cameratools.Movetotargetonly("CAM12",VARS.camspeed);
                VARS.CAMPOSITION = 12;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM13CLIMB" && VARS.itemACTIVE == 5){
                print ("CLIMB UP GRAPPLE HOOK 3");
                cameratools.Movetotarget("CAM15",VARS.camspeed*2);
                VARS.CAMPOSITION = 15;
                SHOWBUTTONS("101");
                VARS.itemACTIVE = 1;
                VARS.itemMODE = 1;//change icon to head
                ghook3.SetActive(true);
                iTween.MoveFrom(ghook3, iTween.Hash("y", 0, "time", 0.5f));
                iTween.MoveTo(ghook3, iTween.Hash("y", -10, "time", 0, "delay", 1));
                SFX.playHOOK();
            }
        } else if (VARS.CAMPOSITION == 14){
            if (clicked == "CAM13HIT"){
                print ("CAM 14 CLICKED");
                cameratools.Movetotargetonly("CAM13",VARS.camspeed);
                VARS.CAMPOSITION = 13;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "TALK1" && !dude1dead){
                if (VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3) {
                    dude1dead = true;
                    GameObject.Find("TALK1").SetActive(false);
                    talkbutton1.SetActive(false);
                    print ("KILL DUDE 1");
                    VARS.ADDSCORE(100);
                    SHOWTEXTOBJECT.SHOWTEXTBAR("You killed the poor suffering wretch!",5);
                    CLEARITEM();
                    SFX.playDIE1();
                    man1BLOOD.Play();
                    bloodstain1.SetActive(true);
                    iTween.ScaleFrom(GameObject.Find("BLOODSTAIN1"), iTween.Hash("y",0.0f,"x",0.0f,"time",4.0f,"delay",2.0f,"easetype","easeOutSine")); 
                    GameObject.Find("MAN1").GetComponent<Animation>().Play("Die");
                }
            }
        } else if (VARS.CAMPOSITION == 15){
            if (clicked == "CAM15HIT"){
                print ("CAM 15 CLICKED");
                cameratools.Movetotarget("CAM16",VARS.camspeed);
                VARS.CAMPOSITION = 16;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "eyeball6" && eye6done == 0){
                if (VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3) {
                    eye6done = 1;
                    GameObject.Find("eyeball6").SetActive(false);
                    SFX.playSQUELCH();
                    EYEBLOODparticles6.Play();
                    print ("EYE CLICKED 6");
                }
            }
        } else if (VARS.CAMPOSITION == 16){
            if (clicked == "CAM16HIT"){
                print ("CAM 16 CLICKED");
                cameratools.Movetotarget("CAM17",VARS.camspeed);
                VARS.CAMPOSITION = 17;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM15HIT"){
                print ("CAM 15 CLICKED");
                cameratools.Movetotargetonly("CAM15",VARS.camspeed);
                VARS.CAMPOSITION = 15;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            }
        } else if (VARS.CAMPOSITION == 17){
            if (clicked == "CAM17HIT"){
                print ("CAM 17 CLICKED");
                cameratools.Movetotarget("CAM18",VARS.camspeed);
                VARS.CAMPOSITION = 18;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM16HIT"){
                print ("CAM 16 CLICKED");
                cameratools.Movetotargetonly("CAM16",VARS.camspeed);
                VARS.CAMPOSITION = 16;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            }
        } else if (VARS.CAMPOSITION == 18){
            // Fourth climb, to spot 19, with ghook4.
            if (clicked == "CAM18CLIMB" && VARS.itemACTIVE == 5){
                print ("CLIMB UP GRAPPLE HOOK 4");
                cameratools.Movetotarget("CAM19",VARS.camspeed*2);
                VARS.CAMPOSITION = 19;
                SHOWBUTTONS("101");
                VARS.itemACTIVE = 1;
                VARS.itemMODE = 1;//change icon to head
                ghook4.SetActive(true);
                iTween.MoveFrom(ghook4, iTween.Hash("y", 0, "time", 0.5f));
                iTween.MoveTo(ghook4, iTween.Hash("y", -10, "time", 0, "delay", 1));
                SFX.playHOOK();
            } else if (clicked == "eyeball3" && eye3done == 0){
                if (VARS.itemACTIVE == 2 || VARS.itemACTIVE == 3) {
                    eye3done = 1;
                    GameObject.Find("eyeball3").SetActive(false);
                    SFX.playSQUELCH();
                    EYEBLOODparticles3.Play();
                    print ("EYE CLICKED 3");
                }
            }
        } else if (VARS.CAMPOSITION == 19){
            if (clicked == "CAM19HIT"){
                print ("CAM 19 CLICKED");
                cameratools.Movetotarget("CAM20",VARS.camspeed);
                VARS.CAMPOSITION = 20;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            }
        } else if (VARS.CAMPOSITION == 20){
            if (clicked == "CAM20HIT"){
                print ("CAM 20 CLICKED");
                cameratools.Movetotarget("CAM21",VARS.camspeed);
                VARS.CAMPOSITION = 21;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM19HIT"){
                print ("CAM 19 CLICKED");
                cameratools.Movetotargetonly("CAM19",VARS.camspeed);
                VARS.CAMPOSITION = 19;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            }
        } else if (VARS.CAMPOSITION == 21){
            if (clicked == "CAM22HIT"){
                print ("CAM 21 CLICKED");
                cameratools.Movetotarget("CAM22",VARS.camspeed);
                VARS.CAMPOSITION = 22;
                SHOWBUTTONS("010");//show back button
                SFX.playFOOTSTEPS();
            } else if (clicked == "CAM20HIT"){
                print ("CAM 20 CLICKED");
                cameratools.Movetotargetonly("CAM20",VARS.camspeed);
                VARS.CAMPOSITION = 20;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPS();
            } else if (clicked == "eyeball4" && VARS.itemACTIVE == 5 && hook1done == 0){
                print ("HIT EYE 4");
                hook1done = 1;
                VARS.itemACTIVE = 1;
                VARS.itemMODE = 1;//change icon to head
                ghook5.SetActive(true);
                iTween.MoveFrom(ghook5, iTween.Hash("y", 0, "time", 0.2f));
                iTween.MoveTo(ghook5, iTween.Hash("y", -10, "time", 0.5f, "delay", 0.5f));
                SFX.playHOOK();
                GameObject.Find("eyeball4").SetActive(false);
                SFX.playSQUELCH();
                EYEBLOODparticles4.Play();
            } else if (clicked == "eyeball5" && VARS.itemACTIVE == 5 && hook2done == 0){
                print ("HIT EYE 5");
                hook2done = 1;
                VARS.itemACTIVE = 1;
                VARS.itemMODE = 1;//change icon to head
                ghook6.SetActive(true);
                iTween.MoveFrom(ghook6, iTween.Hash("y", 0, "time", 0.2f));
                iTween.MoveTo(ghook6, iTween.Hash("y", -10, "time", 0.5f, "delay", 0.5f));
                SFX.playHOOK();
                GameObject.Find("eyeball5").SetActive(false);
                SFX.playSQUELCH();
                EYEBLOODparticles5.Play();
            } else if (clicked == "doorbutton1" && switch1done == 0 && switch2done == 0){
                print ("door button 1 CLICKED");
                iTween.MoveBy(GameObject.Find("doorbutton1"), iTween.Hash("z",-0.5f,"time",0.2f,"easetype","linear"));
                switch1done = 1;
                SFX.playLOCKCLICK();
            } else if (clicked == "doorbutton2" && switch1done == 1 && switch2done == 0){
                print ("door button 2 CLICKED");
                iTween.MoveBy(GameObject.Find("doorbutton2"), iTween.Hash("z",-0.5f,"time",0.2f,"easetype","linear"));
                switch2done = 1;
                SFX.playLOCKCLICK();
                //door open animation
                finalSMOKE.Play();
                iTween.MoveBy(GameObject.Find("doorLEFT"), iTween.Hash("y",5.0f,"time",5.0f,"easetype","linear"));
                iTween.MoveBy(GameObject.Find("doorRIGHT"), iTween.Hash("y",5.0f,"time",5.0f,"easetype","linear"));
                finaldoordone = 1 ;
                SFX.playUNLOCK5();
            } else if (clicked == "CAM21END" && finaldoordone == 1){
                print ("CAM 21 END GAME OVER CLICKED");
                cameratools.Movetotarget("CAM23",VARS.camspeed*4);
                VARS.CAMPOSITION = 23;
                SHOWBUTTONS("000");
                SFX.playFOOTSTEPS();
                Invoke("DROPATTACK",4);

            }
        } else if (VARS.CAMPOSITION == 22){
            if (clicked == "BACK"){
                print ("CAM 20 CLICKED");
                cameratools.Movetotarget("CAM21",VARS.camspeed);
                VARS.CAMPOSITION = 21;
                SHOWBUTTONS("101");
                SFX.playFOOTSTEPSREV();
            }
        }

    }

    /// <summary>
    /// Takes 10 points through VARS.MINUSPOINTS.
    /// </summary>
    public void removepoints(){
        VARS.MINUSPOINTS(10);
    }

    /// <summary>
    /// Ends the level after destroying the temporary store; same steps as ENDALL, plus a log line.
    /// </summary>
    public void ENDLEVEL4(){
        print("LEVEL 4 ENDED");
        DESTROYTEMPVARS();
        VARS.ENDLEVEL();
    }

    /// <summary>
    /// Sets VARS.DESCRIPTION and VARS.itemMODE for the hovered collider in three steps, where later
    /// steps overwrite earlier ones. It first resets to empty text and icon 1 when over HITQUAD
    /// with no background open, or over any SPIKES-tagged collider. Then come the navigation
    /// buttons, then the names listed for the current spot. A hovered object matched nowhere leaves
    /// the previous text and icon in place.
    /// </summary>
    public void checkOVERS(){

        if (VARS.BGOPEN == 0 && overSTUFF == "HITQUAD" || overSPIKES == true) {
            VARS.DESCRIPTION = string.Empty;
            VARS.itemMODE = 1;//change icon to head
        }

        checkNAVOVERS();

        if (VARS.CAMPOSITION == 1){
            if (overSTUFF == "CAM2HIT"){
                VARS.DESCRIPTION = "Look over here.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM3HIT"){
                VARS.DESCRIPTION = "Look closer.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM4HIT"){
                VARS.DESCRIPTION = "Look at this wall.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM5HIT"){
                VARS.DESCRIPTION = "Look here.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM8HIT" && floor1opened == 1){
                VARS.DESCRIPTION = "Climb up here somehow.";
                VARS.itemMODE = 6;
            }  

        } else if (VARS.CAMPOSITION == 4){
            // Only t1inner1 has a hover hint at spot 4; t1inner2 stays clickable but changes
            // nothing on hover.
            if (overSTUFF == "t1inner1"){
                VARS.DESCRIPTION = "A strange floating object.";
                VARS.itemMODE = 6;
            } 

        } else if (VARS.CAMPOSITION == 8){
            if (overSTUFF == "CAM9HIT"){
                VARS.DESCRIPTION = "Look over here.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM8OVER1"){
                VARS.DESCRIPTION = "There are bodies hanging everywhere in here.";
                VARS.itemMODE = 1;//change icon to head
            } else if (overSTUFF == "OVERLEVEL1"){
                VARS.DESCRIPTION = "I'm not going back down there.";
                VARS.itemMODE = 1;//change icon to head
            } else if (overSTUFF == "CAM8CLIMB" && floor2opened == 1){
                VARS.DESCRIPTION = "Climb up here somehow.";
                VARS.itemMODE = 6;
            } 

        } else if (VARS.CAMPOSITION == 9){
            if (overSTUFF == "CAM10HIT"){
                VARS.DESCRIPTION = "Look in this dark corner.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM11HIT"){
                VARS.DESCRIPTION = "Look at this wall."; 
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM9HIT"){
                VARS.DESCRIPTION = "Go over here.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM9OVER1"){
                VARS.DESCRIPTION = "This place is just downright creepy.";
                VARS.itemMODE = 1;//change icon to head
            } else if (overSTUFF == "OVERLEVEL1"){
                VARS.DESCRIPTION = "I'm not going back down there.";
                VARS.itemMODE = 1;//change icon to head
            } 

        } else if (VARS.CAMPOSITION == 11){
            if (overSTUFF == "CAM11HIT2"){
                VARS.DESCRIPTION = "Look in this dark corner.";
                VARS.itemMODE = 2;
            } 

        } else if (VARS.CAMPOSITION == 12){
            if (overSTUFF == "OVERLEVEL1"){
                VARS.DESCRIPTION = "I'm getting higher, maybe I'm almost out of this hell hole.";
                VARS.itemMODE = 1;//change icon to head
            } else if (overSTUFF == "CAM12HIT"){
                VARS.DESCRIPTION = "Onward and upward.";
                VARS.itemMODE = 2;
            }

        } else if (VARS.CAMPOSITION == 13){
            if (overSTUFF == "CAM13HIT"){
                VARS.DESCRIPTION = "Check out this area.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM12HIT"){
                VARS.DESCRIPTION = "Check out this corner.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM13CLIMB"){
                VARS.DESCRIPTION = "Climb up.";
                VARS.itemMODE = 6;
            } 


        } else if (VARS.CAMPOSITION == 14){
            if (overSTUFF == "CAM13HIT"){
                VARS.DESCRIPTION = "Back to the middle.";
                VARS.itemMODE = 2;
            }

        } else if (VARS.CAMPOSITION == 15){
            if (overSTUFF == "CAM15HIT"){
                VARS.DESCRIPTION = "Move onward.";
                VARS.itemMODE = 2;
            } 

        } else if (VARS.CAMPOSITION == 16){
            if (overSTUFF == "CAM16HIT"){
                VARS.DESCRIPTION = "Head forward.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM15HIT"){
                VARS.DESCRIPTION = "Go back here.";
                VARS.itemMODE = 2;
            }

        } else if (VARS.CAMPOSITION == 17){
            if (overSTUFF == "CAM17HIT"){
                VARS.DESCRIPTION = "Walk forward.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM16HIT"){
                VARS.DESCRIPTION = "Go back.";
                VARS.itemMODE = 2;
            }

        } else if (VARS.CAMPOSITION == 18){
            if (overSTUFF == "CAM18CLIMB"){
                VARS.DESCRIPTION = "Climb up onto the platform.";
                VARS.itemMODE = 6;
            }

        } else if (VARS.CAMPOSITION == 19){
            if (overSTUFF == "CAM19HIT"){
                VARS.DESCRIPTION = "Advance.";
                VARS.itemMODE = 2;
            }
        } else if (VARS.CAMPOSITION == 20){
            if (overSTUFF == "CAM20HIT"){
                VARS.DESCRIPTION = "Look over here.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM19HIT"){
                VARS.DESCRIPTION = "Look closer at this corner.";
                VARS.itemMODE = 2;
            } 
        } else if (VARS.CAMPOSITION == 21){
            if (overSTUFF == "CAM20HIT"){           
                VARS.DESCRIPTION = "Go back over here.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM22HIT"){
                VARS.DESCRIPTION = "Look in this dark corner.";
                VARS.itemMODE = 2;
            } else if (overSTUFF == "CAM21END"){
                VARS.DESCRIPTION = "Head down the corridor.";
                VARS.itemMODE = 2;
            }
        }


    }

    /// <summary>
    /// Called first in Update. While LEFT or RIGHT is the clicked name and the mouse is held, it
    /// sets TDIRECTION and raises cameramoving, which pauses hover and click handling. On release
    /// it empties clicked and TDIRECTION, then eases TURNSPEED toward 0 in the TURNING direction.
    /// </summary>
    public void TURNCAMERA(){
        if (clicked == "LEFT" && buttondown == 1){
            TDIRECTION = 1 ;
            TURNING = "LEFT" ;
            cameratools.cameramoving = true;
        } else
        if (clicked == "RIGHT" && buttondown == 1){
            TDIRECTION = 2 ;
            TURNING = "RIGHT" ;
            cameratools.cameramoving = true;
        } else
        if ((clicked == "LEFT" && buttondown == 0) || (clicked == "RIGHT" && buttondown == 0)){
            direction = 0 ;
            clicked = string.Empty;	
            TDIRECTION = 0 ;
            cameratools.cameramoving = false;		
        } 

        // Rotation is scaled by Time.deltaTime, so holding a button turns 80 degrees per second
        // either way.
        if (TDIRECTION == 1){
            TURNSPEED = -80 ;
            MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
        } else 
        if (TDIRECTION == 2){
            TURNSPEED = 80 ;
            MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);
        } else 	
        //SLOW DOWN ON STOP
        if (TDIRECTION==0 && TURNING == "RIGHT" && TURNSPEED > 0){ 	
            // Coasting steps by 5 per frame, not per second: from 80 it takes 16 frames to reach
            // 0, about 0.27 s at 60 fps, so the coast distance depends on frame rate.
            TURNSPEED -= 5;
            MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);		
        } else
        if (TDIRECTION==0 && TURNING == "LEFT" && TURNSPEED < 0){
            TURNSPEED += 5;
            MAINCAMERA.transform.Rotate(Vector3.up * TURNSPEED * Time.deltaTime);				
        } else
        if (TDIRECTION==0){
            // Reached once the rate has hit 0, and on every frame with no turn at all.
            TURNSPEED = 0;
        }	

    }

    /// <summary>
    /// Returns to a named camera spot with Movetotargetonly and the reversed footsteps; it leaves
    /// the buttons alone, so callers must set them.
    /// </summary>
    public void BACKTOCAMPOS(string camname, int camnum){
        cameratools.Movetotargetonly(camname,VARS.camspeed);
        VARS.CAMPOSITION = camnum ;
        SFX.playFOOTSTEPSREV();
    }

    /// <summary>
    /// Same as BACKTOCAMPOS, but moves with Movetotarget.
    /// </summary>
    public void BACKTOCAM(string camname, int camnum){
        cameratools.Movetotarget(camname,VARS.camspeed);
        VARS.CAMPOSITION = camnum ;
        SFX.playFOOTSTEPSREV();
    }

    /// <summary>
    /// Reads a three-character code for left, back and right: "0" hides that button and any other
    /// character shows it. "101" shows left and right, "010" only back, "000" none. A shorter code
    /// makes Substring throw ArgumentOutOfRangeException.
    /// </summary>
    public void SHOWBUTTONS(string stuff){
        string lefty = stuff.Substring(0, 1);
        string backy = stuff.Substring(1, 1);
        string righty = stuff.Substring(2, 1);
        if (lefty == "0") BUTTONLEFT.SetActive(false);else BUTTONLEFT.SetActive(true);
        if (backy == "0") BUTTONBACK.SetActive(false);else BUTTONBACK.SetActive(true);
        if (righty == "0") BUTTONRIGHT.SetActive(false);else BUTTONRIGHT.SetActive(true);
    }

    /// <summary>
    /// Schedules showBACK by name through Invoke; the delay is in seconds.
    /// </summary>
    public void SHOWBACKAFTERTIME(int time){
        Invoke("showBACK",time);
    }

    public void showBACK(){
        SHOWBUTTONS("010");//back button on
    }

    /// <summary>
    /// Hover text for the three navigation buttons, matched by the names they were found under in
    /// Main; icon modes 3, 4 and 5 are set only here in this class.
    /// </summary>
    public void checkNAVOVERS(){

        if (overSTUFF == "LEFT"){
            VARS.DESCRIPTION = "Look left.";
            VARS.itemMODE = 4;
        } else if (overSTUFF == "RIGHT"){
            VARS.DESCRIPTION = "Look right.";
            VARS.itemMODE = 5;
        } else if (overSTUFF == "BACK"){
            VARS.DESCRIPTION = "Go back.";
            VARS.itemMODE = 3;
        } 

    }

    /// <summary>
    /// Resets the icon to 1 and empties the description but keeps the active item, unlike
    /// CLEARITEM.
    /// </summary>
    public void CLEARTEXT() {
        VARS.itemMODE = 1;//change icon to head (1)
        VARS.DESCRIPTION = string.Empty;        
    }

    public void CLEARITEM() {
        VARS.itemACTIVE = 1;
        VARS.itemMODE = 1;//change icon to head (1)
        VARS.DESCRIPTION = string.Empty;        
    }

    /// <summary>
    /// Plays the drop sound and the drop animation on demon2-dropattack, blacks out after 6 s and
    /// ends the level after 10 s. Both Invokes name their methods as strings, so renaming
    /// BLACKOUTNOW or ENDALL breaks them without a compile error.
    /// </summary>
    public void DROPATTACK(){
        Invoke("ENDALL",10);
        Invoke("BLACKOUTNOW",6);
        SFX.playDROPATTACK();
        GameObject.Find("demon2-dropattack").GetComponent<Animation>().Play("drop");
    }

    /// <summary>
    /// Destroys the temporary store first, then asks VARS to end the level.
    /// </summary>
    public void ENDALL(){
        DESTROYTEMPVARS();
        VARS.ENDLEVEL();
    }

    public void BLACKOUTNOW(){
        BLACKOUT.SetActive(true);
    }

    public void DESTROYTEMPVARS(){
        TEMPvars.DESTROYVARS();
    }

    /// <summary>
    /// Gives 50 points only for num 1 and only while TEMPvars.reward1 is 0; the flag is set right
    /// after, so repeat calls add nothing.
    /// </summary>
    public void ADDREWARD(int num){
        if (TEMPvars.reward1 == 0 && num == 1) {
            VARS.ADDSCORE(50);
            TEMPvars.reward1 = 1;
            print("SCORE ADDED = " + num);
        }
    }

    /// <summary>
    /// Reloads the current scene by its build index with Application.LoadLevel.
    /// </summary>
    public void RETRYLEVEL(){
        Application.LoadLevel(Application.loadedLevel);
    }

    /// <summary>
    /// Sets up the level and must run before Update, which dereferences VARS, cameratools and
    /// MAINCAMERA. Objects that start hidden are found first and deactivated after, because
    /// GameObject.Find skips inactive objects; the kept references are what the later
    /// SetActive(true) calls use. If a named object is missing, Find returns null and the chained
    /// call throws NullReferenceException.
    /// </summary>
    public void Main(){
        global = GameObject.Find("ROOT").GetComponent<globalvars>();
        VARS = GameObject.Find("ROOT").GetComponent<globalvars>();
        cameratools = GameObject.Find("ROOT").GetComponent<cameramovetools>();
        SFX = GameObject.Find("ROOT").GetComponent<audiomanager>();
        PICK = GameObject.Find("ROOT").GetComponent<lockpickstuff>();

        talkbutton1 = GameObject.Find("TALKBUTTON1");
        dude1dead = false;

        BLACKOUT = GameObject.Find("BLACKOUT");
        BLACKOUT.SetActive(false);

        bloodstain1 = GameObject.Find("BLOODSTAIN1");
        bloodstain1.SetActive(false);

        finalSMOKE = GameObject.Find("FINALSMOKE").GetComponent<ParticleSystem>();
        EYEBLOODparticles1 = GameObject.Find("PARTeyeblood1").GetComponent<ParticleSystem>();
        EYEBLOODparticles2 = GameObject.Find("PARTeyeblood2").GetComponent<ParticleSystem>();
        EYEBLOODparticles3 = GameObject.Find("PARTeyeblood3").GetComponent<ParticleSystem>();
        EYEBLOODparticles4 = GameObject.Find("PARTeyeblood4").GetComponent<ParticleSystem>();
        EYEBLOODparticles5 = GameObject.Find("PARTeyeblood5").GetComponent<ParticleSystem>();
        EYEBLOODparticles6 = GameObject.Find("PARTeyeblood6").GetComponent<ParticleSystem>();
        man1BLOOD = GameObject.Find("Pblood1").GetComponent<ParticleSystem>();

        SHOWTEXTOBJECT = GameObject.Find("MAINPANEL").GetComponent<SHOWSOMETEXT>();

        ghook1 = GameObject.Find("grapplinghook1");
        ghook1.SetActive(false);
        ghook2 = GameObject.Find("grapplinghook2");
        ghook2.SetActive(false);
        ghook3 = GameObject.Find("grapplinghook3");
        ghook3.SetActive(false);
        ghook4 = GameObject.Find("grapplinghook4");
        ghook4.SetActive(false);
        ghook5 = GameObject.Find("grapplinghook5");
        ghook5.SetActive(false);
        ghook6 = GameObject.Find("grapplinghook6");
        ghook6.SetActive(false);

        hook1done = 0 ;
        hook2done = 0 ;
        switch1done = 0 ;
        switch2done = 0 ;
        finaldoordone = 0 ;

        backcode = 1;
        buttondown = 0;

        // Starts the player at spot 1, so CHECKCLICKS begins in its first branch.
        VARS.CAMNAME = "CAM1";
        VARS.CAMPOSITION = 1;
        VARS.ROOM = 1;

        floor1opened = 0;
        floor2opened = 0;

        number0done = 0;
        number1done = 0;
        number2done = 0;
        number3done = 0;
        number4done = 0;
        number5done = 0;
        number6done = 0;
        number7done = 0;
        number8done = 0;
        number9done = 0;

        dial1outer = 0 ;
        dial1inner = 0 ;

        escaped = false;
        secret1opened = false;
        attacking = false;

        // The intro runs 0.1 s later, so the rest of Main finishes first, including the BACK, LEFT
        // and RIGHT lookups that STARTLEVEL4's SHOWBUTTONS call needs.
        Invoke("STARTLEVEL4",0.1f);

        loadclicked = false;

        MAINCAMERA = GameObject.Find("Main Camera");
        TURNSPEED = 0;

        BUTTONBACK = GameObject.Find("BACK");
        BUTTONLEFT = GameObject.Find("LEFT");
        BUTTONRIGHT = GameObject.Find("RIGHT");
        SHOWBUTTONS("101");//show left and right buttons

        TEMPvars = GameObject.Find("TEMPvars").GetComponent<tempvars>();
    }


}
