/*
 * Holds the game's audio clips and offers one play method per sound for other code to call. Most
 * one-shots go through this object's own AudioSource with PlayOneShot, so they overlap and follow
 * that source's settings; the others use PlayClipAtPoint, which creates a temporary source at the
 * main camera or at a given position. ATTACKCHANNEL and MUSICCHANNEL are separate sources whose
 * clip is swapped for the attack loop and the level tune. Main sets the range used by
 * playRANDOMRISE, so it must run before that method is called.
 */
using UnityEngine;
[System.Serializable]
public class audiomanager : MonoBehaviour {
	/// <summary>
	/// Separate source for the attack loop, started and stopped by playATTACKLOOP and
	/// stopATTACKLOOP.
	/// </summary>
	public AudioSource ATTACKCHANNEL;
	public AudioSource SFXCHANNEL;
	/// <summary>
	/// Music source; playRANDOMLEVEL1TUNE replaces its clip and restarts it each cycle.
	/// </summary>
	public AudioSource MUSICCHANNEL;
	public AudioClip attackjump;
	public AudioClip attackdie;
	public AudioClip attackloop;
	public AudioClip eatu;
	public AudioClip dropattack;
	public AudioClip rise1;
	public AudioClip rise2;
	public AudioClip rise3;
	public AudioClip musicdark;
	public AudioClip unlock5;
	public AudioClip hurt;
	public AudioClip dragbody;
	public AudioClip spikeup;
	public AudioClip spikedown;
	public AudioClip squelch;
	public AudioClip tentacle1;
	public AudioClip secretmusic1;
	public AudioClip music1;
	public AudioClip die1;
	public AudioClip quickdrag;
	public AudioClip wallcrush;
	public AudioClip diecrushed;
	public AudioClip climb4;
	public AudioClip walk4;
	public AudioClip demonwalk;
	public AudioClip locktic;
	public AudioClip lockshort;
	public AudioClip lockclick;
	public AudioClip lockopen;
	public AudioClip collect;
	public AudioClip invopen;
	public AudioClip invclose;
	public AudioClip takeobject;
	public AudioClip unlock1;
	public AudioClip teleport1;
	public AudioClip teleport2;
	public AudioClip breakrock;
	public AudioClip breakrock2;
	public AudioClip climbwithaxe;
	public AudioClip hookandclimb;
	public AudioClip axehit;
	public AudioClip monolithrise;
	public AudioClip footsteps;
	public AudioClip footstepsrev;
	public AudioClip level1tune;
	/// <summary>
	/// Exclusive upper bound for playRANDOMRISE's draw; Main sets it to 4, so the draw falls
	/// between 1 and 3.
	/// </summary>
	public int randomMAX = 0;
	/// <summary>
	/// Last value drawn by playRANDOMRISE; Main starts it at 1.
	/// </summary>
	public int randomCHOICE = 0;
	public virtual void playATTACKJUMP () {
		// PlayOneShot at volume 1 lets repeated calls overlap instead of cutting off the sound
		// already playing.
		GetComponent<AudioSource>().PlayOneShot(attackjump, 1);
	}
	public virtual void playATTACKDIE () {
		GetComponent<AudioSource>().PlayOneShot(attackdie, 1);
	}
	public virtual void playATTACKLOOP () {
		ATTACKCHANNEL.clip = attackloop;
		// Play restarts the clip from its beginning if the channel is already playing.
		ATTACKCHANNEL.Play();
		print("PLAY ATTACK LOOP");
	}
	public virtual void stopATTACKLOOP () {
		ATTACKCHANNEL.clip = attackloop;
		// Stop halts whatever the channel is playing; the clip assignment only leaves it holding
		// attackloop.
		ATTACKCHANNEL.Stop();
		print("STOP ATTACK LOOP");
	}
	public virtual void playEATU () {
		GetComponent<AudioSource>().PlayOneShot(eatu, 1);
	}
	public virtual void playDROPATTACK () {
		GetComponent<AudioSource>().PlayOneShot(dropattack, 1);
	}
	public virtual void playRISE1 () {
		GetComponent<AudioSource>().PlayOneShot(rise1, 1);
	}
	public virtual void playRISE2 () {
		GetComponent<AudioSource>().PlayOneShot(rise2, 1);
	}
	public virtual void playRISE3 () {
		GetComponent<AudioSource>().PlayOneShot(rise3, 1);
	}
	public virtual void playMUSICDARK () {
		GetComponent<AudioSource>().PlayOneShot(musicdark, 1);
	}
	public virtual void playUNLOCK5 () {
		GetComponent<AudioSource>().PlayOneShot(unlock5, 1);
	}
	public virtual void playUNLOCK5DELAY2 () {
		// Invoke finds playUNLOCK5 by its name string after 2 seconds, so renaming that method
		// stops the delayed sound without any compile error.
		Invoke("playUNLOCK5", 2 );
	}
	public virtual void playHURT () {
		GetComponent<AudioSource>().PlayOneShot(hurt, 1);
	}
	public virtual void playDRAGBODY () {
		// The temporary source sits at the camera, so this sound is not tied to this object's
		// AudioSource and cannot be stopped through it.
		AudioSource.PlayClipAtPoint(dragbody, Camera.main.transform.position);
	}
	public virtual void playSPIKEUP ( Vector3 pos ) {
		// Unlike the camera-placed sounds, the spike sounds play wherever the caller's position
		// says.
		AudioSource.PlayClipAtPoint(spikeup, pos, 1 );
	}
	public virtual void playSPIKEDOWN ( Vector3 pos ) {
		AudioSource.PlayClipAtPoint(spikedown, pos, 1 );
	}
	public virtual void playSQUELCH () {
		GetComponent<AudioSource>().PlayOneShot(squelch, 1);
	}
	public virtual void playTENTACLE1 () {
		AudioSource.PlayClipAtPoint(tentacle1, Camera.main.transform.position);
	}
	public virtual void playSECRETMUSIC1 () {
		GetComponent<AudioSource>().PlayOneShot(secretmusic1, 1);
	}
	public virtual void playMUSIC1 () {
		GetComponent<AudioSource>().PlayOneShot(music1, 1);
	}
	public virtual void playDIE1 () {
		GetComponent<AudioSource>().PlayOneShot(die1, 1);
	}
	public virtual void playQUICKDRAG () {
		GetComponent<AudioSource>().PlayOneShot(quickdrag, 1);
	}
	public virtual void playWALLCRUSH () {
		GetComponent<AudioSource>().PlayOneShot(wallcrush, 1);
	}
	public virtual void playDIECRUSHED () {
		GetComponent<AudioSource>().PlayOneShot(diecrushed, 1);
	}
	public virtual void playCLIMB4 () {
		AudioSource.PlayClipAtPoint(climb4, Camera.main.transform.position);
	}
	public virtual void playWALK4 () {
		GetComponent<AudioSource>().PlayOneShot(walk4, 1);
	}
	public virtual void playDEMONWALK () {
		GetComponent<AudioSource>().PlayOneShot(demonwalk, 1);
	}
	public virtual void playLOCKTIC () {
		AudioSource.PlayClipAtPoint(locktic, Camera.main.transform.position);
	}
	public virtual void playLOCKSHORT () {
		AudioSource.PlayClipAtPoint(lockshort, Camera.main.transform.position);
	}
	public virtual void playLOCKCLICK () {
		AudioSource.PlayClipAtPoint(lockclick, Camera.main.transform.position);
	}
	public virtual void playLOCKOPEN () {
		AudioSource.PlayClipAtPoint(lockopen, Camera.main.transform.position);
	}
	public virtual void playCOLLECT () {
		AudioSource.PlayClipAtPoint(collect, Camera.main.transform.position);
	}
	public virtual void playINVOPEN () {
		AudioSource.PlayClipAtPoint(invopen, Camera.main.transform.position);
	}
	public virtual void playINVCLOSE () {
		AudioSource.PlayClipAtPoint(invclose, Camera.main.transform.position);
	}
	public virtual void playTAKE () {
		AudioSource.PlayClipAtPoint(takeobject, Camera.main.transform.position);
	}
	public virtual void playUNLOCK1 () {
		AudioSource.PlayClipAtPoint(unlock1, Camera.main.transform.position);
	}
	public virtual void playTELEPORT1 () {
		AudioSource.PlayClipAtPoint(teleport1, Camera.main.transform.position);
	}
	public virtual void playTELEPORT1CLOSE () {
		// Same clip as playTELEPORT1, but played through this object's own source rather than at
		// the camera.
		GetComponent<AudioSource>().PlayOneShot(teleport1, 1);
	}
	public virtual void playTELEPORT2 () {
		AudioSource.PlayClipAtPoint(teleport2, Camera.main.transform.position);
	}
	public virtual void playBREAKROCK () {
		AudioSource.PlayClipAtPoint(breakrock, Camera.main.transform.position);
	}
	public virtual void playBREAKROCK2 () {
		AudioSource.PlayClipAtPoint(breakrock2, Camera.main.transform.position);
	}
	public virtual void playCLIMBWITHAXE () {
		GetComponent<AudioSource>().PlayOneShot(climbwithaxe, 1);
	}
	public virtual void playHOOK () {
		AudioSource.PlayClipAtPoint(hookandclimb, Camera.main.transform.position);
	}
	public virtual void playAXEHIT () {
		AudioSource.PlayClipAtPoint(axehit, Camera.main.transform.position);
	}
	public virtual void playMONOLITHRISE () {
		AudioSource.PlayClipAtPoint(monolithrise, Camera.main.transform.position);
	}
	public virtual void playFOOTSTEPS () {
		GetComponent<AudioSource>().PlayOneShot(footsteps, 1);
	}
	public virtual void playFOOTSTEPSREV () {
		GetComponent<AudioSource>().PlayOneShot(footstepsrev, 1);
	}
	public virtual void playRANDOMLEVEL1TUNE () {
		// Int Range excludes 100, so the next play is scheduled 80 to 99 seconds ahead; the cast
		// only turns the whole number into Invoke's float delay.
		float delay = (float)UnityEngine.Random.Range(80, 100);
		MUSICCHANNEL.clip = level1tune;
		MUSICCHANNEL.Play();
		// Rescheduling itself makes the tune repeat with no end until CancelInvoke is called or
		// the object is destroyed.
		Invoke("playRANDOMLEVEL1TUNE", delay );
	}
	public virtual void playRANDOMRISE () {
		// With randomMAX at 4 the draw is 1, 2 or 3, each picking one rise sound; a larger bound
		// would give values no branch handles, and nothing would play.
		randomCHOICE = UnityEngine.Random.Range(1, randomMAX);
		print("RANDOM CHOICE = " + randomCHOICE );
		if (randomCHOICE == 1) {
			playRISE1();
		}
		else
		{
			if (randomCHOICE == 2) {
				playRISE2();
			}
			else
			{
				if (randomCHOICE == 3) {
					playRISE3();
				}
			}
		}
	}
	public virtual void Main () {
		// 4 matches the three rise branches in playRANDOMRISE, because the upper bound of the draw
		// is exclusive.
		randomMAX = 4;
		randomCHOICE = 1;
	}
}
