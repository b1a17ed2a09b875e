/*
 * Shows the end-of-game summary: collected counts, elapsed time and a final score built from the
 * stored score plus bonuses. Main finds the text fields by object name and schedules GETVARS.
 * GETVARS copies totals from globalvars, formats the time, applies a time bonus, then adds item
 * points and writes every label. Update moves a custom pointer image to follow the mouse while the
 * system cursor is hidden.
 */
using UnityEngine;
using UnityEngine.UI; 

[System.Serializable]
public class gameOVER : MonoBehaviour
{
	private globalvars VARS;
	public Text SCORETEXT;
	public Text TIMETEXT;
	public Text notesTEXT;
	public Text gemsTEXT;
	public Text fangsTEXT;
	public Text piecesTEXT;
	private int BONUS;
	private int SCORE;
	private int gemsgot;
	private int notesgot;
	private int fangsgot;
	private int piecesgot;
	private int timeinseconds;
	private int hours;
	private int minutes;
	private int seconds;
	private string time2display;
	public Image pointer;
	public float offsetY;
	public float offsetX;
	public Vector3 mousePos;
	public float mousex;
	public float mousey;
	
	/// <summary>
	/// The running score gets the time bonus first and then 100 per gem, 200 per fang, 100 per note
	/// and 1000 per piece. For example, 5 gems, 4 fangs, 3 notes and 2 pieces add 500+800+300+2000
	/// = 3600.
	/// </summary>
	public virtual void GETVARS() {
		gemsgot = VARS.gemsgot;
		fangsgot = VARS.fangsgot;
		notesgot = VARS.notesgot;
		piecesgot = VARS.piecesgot;
		SCORE = VARS.SCORE;
		timeinseconds = VARS.totalsecondssaved;
		FORMATTIME();
		// FORMATTIME must run first because CHECKBONUS reads the minutes it sets.
		CHECKBONUS();
		SCORE = (SCORE + (gemsgot * 100));
		SCORE = (SCORE + (fangsgot * 200));
		SCORE = (SCORE + (notesgot * 100));
		SCORE = (SCORE + (piecesgot * 1000));
		notesTEXT.text = ((notesgot)+" of 12");
		gemsTEXT.text = ((gemsgot)+" of 20");
		fangsTEXT.text = ((fangsgot)+" of 20");
		piecesTEXT.text = ((piecesgot)+" of 9");
		TIMETEXT.text = time2display;
		SCORETEXT.text = (SCORE)+("");
	}
	
	/// <summary>
	/// For example, 1330 seconds gives minutes 22 and seconds 10, shown as "22:10". Minutes are not
	/// wrapped into hours, so 6000 seconds shows "100:00".
	/// </summary>
	public virtual void FORMATTIME() {

        minutes =  timeinseconds/60;
        seconds =  timeinseconds%60;
		time2display = string.Format("{0:00}:{1:00}",minutes,seconds);
	}
	
	/// <summary>
	/// Each threshold the time meets adds notesgot × 100 again. At 22 minutes with 3 notes, the
	/// 15-minute test fails and the four others pass, adding 4 × 300 = 1200.
	/// </summary>
	public virtual void CHECKBONUS() {
		if ((minutes <= 15)) {
			SCORE = (SCORE + (notesgot * 100));
		}
		if ((minutes <= 30)) {
			SCORE = (SCORE + (notesgot * 100));
		}
		if ((minutes <= 45)) {
			SCORE = (SCORE + (notesgot * 100));
		}
		if ((minutes <= 60)) {
			SCORE = (SCORE + (notesgot * 100));
		}
		if ((minutes <= 90)) {
			SCORE = (SCORE + (notesgot * 100));
		}
	}
	
	/// <summary>
	/// Converts the mouse position into an offset from the screen centre. offsetY lifts the pointer
	/// image above the actual cursor point.
	/// </summary>
	public virtual void  Update () {

        mousePos = Input.mousePosition;
        mousex = mousePos.x - Screen.width / 2;
        mousey = mousePos.y - Screen.height / 2;
        pointer.rectTransform.anchoredPosition = new Vector2(mousex, mousey + offsetY);
	}
	
	/// <summary>
	/// Hides the system cursor so only the pointer image shows. GETVARS is named by string and
	/// delayed 0.2 seconds.
	/// </summary>
	public virtual void Main() {
		VARS = ((globalvars)(GameObject.Find("ROOT").GetComponent(typeof(globalvars))));
		SCORETEXT = ((Text)(GameObject.Find("textscore").GetComponent(typeof(Text))));
		TIMETEXT = ((Text)(GameObject.Find("texttime").GetComponent(typeof(Text))));
		notesTEXT = ((Text)(GameObject.Find("textnotes").GetComponent(typeof(Text))));
		gemsTEXT = ((Text)(GameObject.Find("textgems").GetComponent(typeof(Text))));
		fangsTEXT = ((Text)(GameObject.Find("textfangs").GetComponent(typeof(Text))));
		piecesTEXT = ((Text)(GameObject.Find("textpieces").GetComponent(typeof(Text))));
		Invoke ("GETVARS",0.2f);
		Cursor.visible = false;
		pointer = ((Image)(GameObject.Find("POINTER").GetComponent(typeof(Image)))) ;
		offsetY = 0;
		offsetX = 0;
		print("ANDROID SETTINGS");
		offsetY = 60;
	}
}
