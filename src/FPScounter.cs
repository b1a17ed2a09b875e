using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class FPScounter : MonoBehaviour {
	private globalvars VARS;
	public float updateInterval = 0.5f;
	private float accum = 0f;
	// FPS accumulated over the interval
	private int frames = 0;
	// Frames drawn over the interval
	private float timeleft;
	// Left time for current interval
	private Text thisTEXT;
	public virtual void Start () {
		timeleft = updateInterval;
	}
	public virtual void Update () {
		// Nothing is sampled while FPSON is not 1, so the first reading after switching it on
		// covers only frames since then.
		if (VARS.FPSON == 1) {
			timeleft -= Time.deltaTime;
			// Sums instantaneous frame rates, e.g. frames of 0.02 s at timeScale 1 add 50 each, so
			// the shown value is their average.
			accum += Time.timeScale / Time.deltaTime;
			++frames;
			if (timeleft <= 0) {
				// While TESTING is not 1 the counters are never reset, so accum and frames keep
				// growing and timeleft stays below zero.
				if (VARS.TESTING == 1) {
					// display two fractional digits (f2 format)
					thisTEXT.text = "" + (accum / frames).ToString("f2");
					timeleft = updateInterval;
					accum = 0f;
					frames = 0;
				}
			}
		}
	}
	public virtual void Main () {
		VARS = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		thisTEXT = (Text) gameObject.GetComponent(typeof(Text));
		thisTEXT.text = "";
	}
}
