/// <summary>
/// Runs the title screen. Each frame it moves a pointer image to follow the mouse. On mouse release
/// it raycasts for clicks on the mute button. When TESTING is 1, number keys start levels. Shared
/// state lives in a globalvars component that Main looks up on the TITLECONTROL object, and the
/// other methods dereference VARS, so Main must run first. Starting a level stores LEVELNUM and
/// ROOM in PlayerPrefs and loads a scene named after the level. Muting sets AudioListener.volume
/// and swaps the mute button's sprite to match VARS.muted.
/// </summary>
[System.Serializable]
public class controlTITLE : UnityEngine.MonoBehaviour {
	private globalvars VARS;
	public int muted = 0;
	public int LEVELNUM = 0;
	public int TESTING = 0;
	private UnityEngine.GameObject overTEXTbox;
	private UnityEngine.Ray ray = default(UnityEngine.Ray);
	private UnityEngine.RaycastHit hit;
	private System.Object overStuff;
	private string clicked;
	public bool NEWlevelloaded = false;
	public UnityEngine.Sprite muteoffImage;
	public UnityEngine.Sprite muteonImage;
	public UnityEngine.AudioListener CAMERAOBJECT;
	public UnityEngine.UI.Image pointer;
	public float offsetY = 0;
	public float offsetX = 0;
	public UnityEngine.Vector3 mousePos;
	public float mousex = 0;
	public float mousey = 0;
	/// <summary>
	/// Main schedules this half a second after startup, and only when PlayerPrefs already holds a
	/// "muted" key.
	/// </summary>
	public virtual void GETVARS(){
		LEVELNUM = VARS.LEVELNUM;
		UnityEngine.MonoBehaviour.print("LEVELNUM LOADEDD = " + VARS.LEVELNUM);
	}
	public virtual void Update(){
		MOUSESTUFF();
		// Keys 1 to 8 set VARS.LEVELNUM and start that level. Because this is an else-if chain, at
		// most one key acts per frame, and space resets the shared vars only when no number key
		// was pressed that frame.
		if (TESTING == 1) {
			if (UnityEngine.Input.GetKeyDown("1")) {
				VARS.LEVELNUM = 1;
				CLICKSTART();
			} else {
				if (UnityEngine.Input.GetKeyDown("2")) {
					VARS.LEVELNUM = 2;
					CLICKSTART();
				} else {
					if (UnityEngine.Input.GetKeyDown("3")) {
						VARS.LEVELNUM = 3;
						CLICKSTART();
					} else {
						if (UnityEngine.Input.GetKeyDown("4")) {
							VARS.LEVELNUM = 4;
							CLICKSTART();
						} else {
							if (UnityEngine.Input.GetKeyDown("5")) {
								VARS.LEVELNUM = 5;
								CLICKSTART();
							} else {
								if (UnityEngine.Input.GetKeyDown("6")) {
									VARS.LEVELNUM = 6;
									CLICKSTART();
								} else {
									if (UnityEngine.Input.GetKeyDown("7")) {
										VARS.LEVELNUM = 7;
										CLICKSTART();
									} else {
										if (UnityEngine.Input.GetKeyDown("8")) {
											VARS.LEVELNUM = 8;
											CLICKSTART();
										} else {
											if (UnityEngine.Input.GetKeyDown("space")) {
												VARS.resetALLVARS();
												UnityEngine.MonoBehaviour.print("ALL VARS RESET!!!!!!!!!!!!!");
											}
										}
									}
								}
							}
						}
					}
				}
			}
		}
		// The click test runs on button release, not press. The ray only hits physics colliders,
		// and the hit object's name is what checkClicks compares.
		ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
		if (UnityEngine.Input.GetMouseButtonUp(0) && UnityEngine.Physics.Raycast(ray, out hit)) {
			clicked = hit.collider.name;
			checkClicks();
		}
	}
	public virtual void checkClicks(){
		if (clicked == "muteBUTTON") {
			MUTEONOFF();
		}
	}
	/// <summary>
	/// Starts the level held in VARS.LEVELNUM. Values outside 1 to 8 do nothing, and once
	/// NEWlevelloaded is true every later call does nothing until Main clears it. Each branch
	/// stores the level and room 1 in PlayerPrefs and saves, then loads "level" plus the number;
	/// for example, LEVELNUM 3 loads "level3".
	/// </summary>
	public virtual void CLICKSTART(){
		UnityEngine.MonoBehaviour.print("START CLICKED");
		UnityEngine.MonoBehaviour.print("LEVELNUM START = " + VARS.LEVELNUM);
		if (VARS.LEVELNUM == 1 && NEWlevelloaded==false) {
			NEWlevelloaded = true;
			// Only a start at level 1 clears the stored time and score; levels 2 to 8 keep them.
			VARS.resetTIME();
			VARS.resetSCORE();
			UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 1);
			UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
			UnityEngine.PlayerPrefs.Save();
			UnityEngine.MonoBehaviour.print("LOAD LEVEL 1 NOW!!!!!!!!!!!!!!!!");
			UnityEngine.Application.LoadLevel("level1");
		} else {
			if (VARS.LEVELNUM == 2 && NEWlevelloaded==false) {
				NEWlevelloaded = true;
				UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 2);
				UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
				UnityEngine.PlayerPrefs.Save();
				UnityEngine.MonoBehaviour.print("LOAD LEVEL 2 NOW!!!!!!!!!!!!!!!!");
				UnityEngine.Application.LoadLevel("level2");
			} else {
				if (VARS.LEVELNUM == 3 && NEWlevelloaded==false) {
					NEWlevelloaded = true;
					UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 3);
					UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
					UnityEngine.PlayerPrefs.Save();
					UnityEngine.MonoBehaviour.print("LOAD LEVEL 3 NOW!!!!!!!!!!!!!!!!");
					UnityEngine.Application.LoadLevel("level3");
				} else {
					if (VARS.LEVELNUM == 4 && NEWlevelloaded==false) {
						NEWlevelloaded = true;
						UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 4);
						UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
						UnityEngine.PlayerPrefs.Save();
						UnityEngine.MonoBehaviour.print("LOAD LEVEL 4 NOW!!!!!!!!!!!!!!!!");
						UnityEngine.Application.LoadLevel("level4");
					} else {
						if (VARS.LEVELNUM == 5 && NEWlevelloaded==false) {
							NEWlevelloaded = true;
							UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 5);
							UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
							UnityEngine.PlayerPrefs.Save();
							UnityEngine.MonoBehaviour.print("LOAD LEVEL 5 NOW!!!!!!!!!!!!!!!!");
							UnityEngine.Application.LoadLevel("level5");
						} else {
							if (VARS.LEVELNUM == 6 && NEWlevelloaded==false) {
								NEWlevelloaded = true;
								UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 6);
								UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
								UnityEngine.PlayerPrefs.Save();
								UnityEngine.MonoBehaviour.print("LOAD LEVEL 6 NOW!!!!!!!!!!!!!!!!");
								UnityEngine.Application.LoadLevel("level6");
							} else {
								if (VARS.LEVELNUM == 7 && NEWlevelloaded==false) {
									NEWlevelloaded = true;
									UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 7);
									UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
									UnityEngine.PlayerPrefs.Save();
									UnityEngine.MonoBehaviour.print("LOAD LEVEL 7 NOW!!!!!!!!!!!!!!!!");
									UnityEngine.Application.LoadLevel("level7");
								} else {
									if (VARS.LEVELNUM == 8 && NEWlevelloaded==false) {
										NEWlevelloaded = true;
										UnityEngine.PlayerPrefs.SetInt("LEVELNUM", 8);
										UnityEngine.PlayerPrefs.SetInt("ROOM", 1);
										UnityEngine.PlayerPrefs.Save();
										UnityEngine.MonoBehaviour.print("LOAD LEVEL 8 NOW!!!!!!!!!!!!!!!!");
										UnityEngine.Application.LoadLevel("level8");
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
	/// These three pass straight through to the same-named methods on VARS.
	/// </summary>
	public virtual void CLICKZALVEVIO(){
		VARS.CLICKZALVEVIO();
	}
	public virtual void CLICKSOLDARIO(){
		VARS.CLICKSOLDARIO();
	}
	public virtual void CLICKWALKTHROUGH(){
		VARS.CLICKWALKTHROUGH();
	}
	public virtual void saveMUTED(int val){
		muted = val;
		UnityEngine.PlayerPrefs.SetInt("muted", val);
		UnityEngine.PlayerPrefs.Save();
	}
	/// <summary>
	/// Muted 1 restores volume 1 and shows muteoffImage; muted 0 silences sound and shows
	/// muteonImage. Either way the new state is saved through VARS.saveMUTED. Any other value
	/// changes nothing. The button is looked up by name on each call.
	/// </summary>
	public virtual void MUTEONOFF(){
		if (VARS.muted == 1) {
			UnityEngine.AudioListener.volume = 1;
			VARS.saveMUTED(0);
			((UnityEngine.UI.Image)(UnityEngine.GameObject.Find("muteBUTTON").GetComponent(typeof(UnityEngine.UI.Image)))).sprite = muteoffImage;
			UnityEngine.MonoBehaviour.print("MUTED = " + VARS.muted);
		} else {
			if (VARS.muted == 0) {
				UnityEngine.AudioListener.volume = 0;
				VARS.saveMUTED(1);
				((UnityEngine.UI.Image)(UnityEngine.GameObject.Find("muteBUTTON").GetComponent(typeof(UnityEngine.UI.Image)))).sprite = muteonImage;
				UnityEngine.MonoBehaviour.print("MUTED = " + VARS.muted);
			}
		}
	}
	/// <summary>
	/// Applies the stored mute state without changing it, setting volume and sprite to match
	/// VARS.muted. Any value other than 0 or 1 leaves both alone.
	/// </summary>
	public virtual void CHECKIFMUTED(){
		if (VARS.muted == 0) {
			UnityEngine.AudioListener.volume = 1;
			UnityEngine.MonoBehaviour.print("MUTED = " + VARS.muted);
			((UnityEngine.UI.Image)(UnityEngine.GameObject.Find("muteBUTTON").GetComponent(typeof(UnityEngine.UI.Image)))).sprite = muteoffImage;
		} else {
			if (VARS.muted == 1) {
				UnityEngine.AudioListener.volume = 0;
				UnityEngine.MonoBehaviour.print("MUTED = " + VARS.muted);
				((UnityEngine.UI.Image)(UnityEngine.GameObject.Find("muteBUTTON").GetComponent(typeof(UnityEngine.UI.Image)))).sprite = muteonImage;
			}
		}
	}
	/// <summary>
	/// Turns the mouse position into offsets from the screen centre, using integer division for
	/// half the screen size. On a 1920 by 1080 screen, a mouse at (1000, 300) gives x 40 and y
	/// -240. Only y then gets offsetY added.
	/// </summary>
	public virtual void MOUSESTUFF(){
		mousePos = UnityEngine.Input.mousePosition;
		mousex = mousePos.x - UnityEngine.Screen.width / 2;
		mousey = mousePos.y - UnityEngine.Screen.height / 2;
		UnityEngine.Vector2 pointerPosition = pointer.rectTransform.anchoredPosition;
		pointerPosition.x = mousex;
		pointer.rectTransform.anchoredPosition = pointerPosition;
		{
			UnityEngine.Vector2 pointerPosition2 = pointer.rectTransform.anchoredPosition;
			pointerPosition2.y = mousey + offsetY;
			pointer.rectTransform.anchoredPosition = pointerPosition2;
		}
	}
	/// <summary>
	/// Looks up references by object name; Update needs VARS and pointer every frame. TESTING is
	/// forced to 0 here, so the testing keys stay off unless something sets it afterwards. The
	/// system cursor is hidden so only the pointer image shows.
	/// </summary>
	public virtual void Main(){
		VARS = (globalvars)UnityEngine.GameObject.Find("TITLECONTROL").GetComponent(typeof(globalvars));
		TESTING = 0;
		if (UnityEngine.PlayerPrefs.HasKey("muted")) {
			UnityEngine.MonoBehaviour.print("VARS EXIST");
			Invoke("GETVARS",0.5f);
		}
		overTEXTbox = UnityEngine.GameObject.Find("OVERTEXT");
		NEWlevelloaded = false;
		CAMERAOBJECT = (UnityEngine.AudioListener)UnityEngine.GameObject.Find("Main Camera").GetComponent(typeof(UnityEngine.AudioListener));
		Invoke("CHECKIFMUTED",0.01f);
		UnityEngine.Cursor.visible=false;
		pointer = ((UnityEngine.UI.Image)(UnityEngine.GameObject.Find("POINTER").GetComponent(typeof(UnityEngine.UI.Image))));
		offsetY = 0;
		offsetX = 0;
		UnityEngine.Debug.Log("ANDROID SETTINGS");
		offsetY = 0;
	}
}
