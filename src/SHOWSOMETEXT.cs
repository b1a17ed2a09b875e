/*
 * Shows timed floating text and a text bar. showTEXT is a coroutine that waits, clones the
 * DISPLAYTEXT template under this object, places it by screen height and destroys it later. The
 * bar is hidden by a timed HIDETEXTBAR call, and Main must run first to find and hide the bar.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
[System.Serializable]
public class SHOWSOMETEXT : MonoBehaviour {
	public Text TEXTobject;
	public GameObject TEXTgameobject;
	public Text DISPLAYTEXT;
	public int HEIGHT = 0;
	public Text TEXTBARSTUFF;
	public GameObject TEXTBAROBJECT;
	public virtual IEnumerator showTEXT ( string text2show , float delay2show , float time2show , int ypos ) {
		HEIGHT = Screen.height;
		ypos -= 10;
		yield return new WaitForSeconds(delay2show);
		// SHOW THE TEXT 
		TEXTobject = Instantiate(DISPLAYTEXT, transform.position, transform.rotation);
		TEXTobject.transform.SetParent(transform,false);
		TEXTobject.text = text2show;
		// Integer division: a 720-pixel screen gives 7 per row, so ypos 30 (20 after the shift)
		// lands at y = -140.
		TEXTobject.GetComponent<RectTransform>().anchoredPosition = new Vector2(0,-(HEIGHT/100) * ypos);
		Vector3 textScale = TEXTobject.transform.localScale;
		textScale.x = 1;
		textScale.y = 1;
		TEXTobject.transform.localScale = textScale;
		// SET THE GAMEOBJECT
		TEXTgameobject = TEXTobject.gameObject;
		// Destroys this text itself, not the first one tagged texttag, when several overlap.
		Destroy(TEXTgameobject,time2show);
	}
	public virtual void SHOWSTUFF () {
	}
	public virtual void TWEENTEXT () {
		// Finds tagged objects at call time, so texts created afterwards are not scaled.
		GameObject[] thoseguys = GameObject.FindGameObjectsWithTag("texttag");
		if (thoseguys.Length == 0)
		 {
			Debug.Log("No game objects are tagged with texttag");
		}
		else
		 {
			for(var i = 0; i < thoseguys.Length; i++)
			 {
				iTween.ScaleTo(thoseguys[i], iTween.Hash("x", 1, "y", 1, "time", 2, "delay", 0, "easetype", "easeoutElastic"));
			}
		}
		}
	public virtual void REMOVETEXT () {
		// Removes only one tagged object, whichever the lookup returns first.
		Destroy(GameObject.FindGameObjectWithTag("texttag"));
	}
	public virtual void SHOWTEXTBAR ( string text , int time ) {
		TEXTBAROBJECT.SetActive(true);
		TEXTBARSTUFF.text = "" + text;
		// Cancelling first restarts the timer, so a new message keeps its full time instead of
		// being hidden by an earlier pending call.
		CancelInvoke("HIDETEXTBAR");
		Invoke("HIDETEXTBAR",time);
	}
	public virtual void HIDETEXTBAR () {
		TEXTBAROBJECT.SetActive(false);
	}
	public virtual void Main () {
		HEIGHT = Screen.height;
		TEXTBARSTUFF = (Text) GameObject.Find("TEXTBARTEXT").GetComponent(typeof(Text));
		TEXTBAROBJECT = GameObject.Find("TEXTBAR");
		TEXTBAROBJECT.SetActive(false);
	}
}
