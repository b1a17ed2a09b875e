/*
 * Runs a spike trap on a timed loop. Start sinks the spikes by distance2move at once and schedules
 * popup after time2pop. popup raises them over popspeed and schedules dropdown after time2drop,
 * which is counted from the start of the rise. dropdown lowers them and schedules popup again, so
 * the cycle never stops. Each trigger contact subtracts 10 points and plays the hurt sound,
 * whether the spikes are up or down.
 */
using System;
using UnityEngine;

[Serializable]
public class spikepop : MonoBehaviour
{
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SFX;
	public AudioClip SPIKEUP;
	public AudioClip SPIKEDOWN;
	public float time2pop;
	public float time2drop;
	public float popspeed;
	public float distance2move;
	private bool hitu;
	private int mode;

	public virtual void Main()
	{
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		hitu = false;
		mode = 0;
	}

	public virtual void Start()
	{
		iTween.MoveBy(gameObject, iTween.Hash("y", -distance2move, "time", 0, "isLocal", true));
		Invoke("popup", time2pop);
	}

	public virtual void popup()
	{
		iTween.MoveBy(gameObject, iTween.Hash("y", distance2move, "time", popspeed, "isLocal", true));
		mode = 1;
		Invoke("dropdown", time2drop);
		GetComponent<AudioSource>().PlayOneShot(SPIKEUP, 1f);
	}

	public virtual void dropdown()
	{
		iTween.MoveBy(gameObject, iTween.Hash("y", -distance2move, "time", popspeed, "isLocal", true));
		mode = 0;
		hitu = false;
		Invoke("popup", time2pop);
		GetComponent<AudioSource>().PlayOneShot(SPIKEDOWN, 1f);
	}

	public virtual void OnTriggerEnter()
	{
		print("SPIKES HIT U");
		VARS.MINUSPOINTS(10);
		SFX.playHURT();
	}
}
