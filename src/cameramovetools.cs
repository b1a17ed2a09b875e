using UnityEngine;
[System.Serializable]
public class cameramovetools : MonoBehaviour {
	public globalvars global;
	public GameObject cameraObject;
	public GameObject cameraObjecttarget;
	public Vector3 cameratargetvector3;
	public Vector3 cameratargetrotation;
	public Vector3 cameraPREVIOUStargetvector3;
	public Vector3 cameraPREVIOUStargetrotation;
	public int previousCAMPOS = 0;
	public Vector3 cameralookPREVIOUStargetrotation;
	public Vector3 cameralooktargetrotation;
	public GameObject cameralookObjecttarget;
	public float cameratargetrotationX = 0f;
	public float cameratargetrotationZ = 0f;
	// TWEENSTUFF
	public int cammovespeed = 1;
	public int camrotspeed = 1;
	// action system
	public bool overActive = false;
	public bool cameramoving = true;
	public string easingtype = "easeInOutQuad";
	/// <summary>
	/// targetname must have a child named CAMCLOSE, which supplies the close-up position and
	/// rotation.
	/// </summary>
	public virtual void MovetoCLOSEUP ( GameObject targetname , float timetomove ) {
		// closeup starts
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		print("MOVE 2 MOVING = " + cameramoving );
		// store the previous camera position/rotation so that we can send the camera back to where it was
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		// get the ROOM where to move the camera to
		cameraObjecttarget = targetname.transform.Find("CAMCLOSE").gameObject;
		// write the chosen cameraposition name
		global.CAMNAME = cameraObjecttarget.name;
		// give the camera its new pos/rot
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		// move the camera to its new pos/rot
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype));
	}
	public virtual void Movetotarget ( string targetname , float timetomove ) {
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		// store the previous camera position/rotation so that we can send the camera back to where it was
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		// get the ROOM where to move the camera to
		cameraObjecttarget = GameObject.Find(targetname);
		// write the chosen cameraposition name
		global.CAMNAME = cameraObjecttarget.name;
		// give the camera its new pos/rot
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		// move the camera to its new pos/rot
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "easetype", easingtype));
	} 
	/// <summary>
	/// Does not save the previous pose, so a later Movetoprevious returns to wherever the last
	/// saving move began.
	/// </summary>
	public virtual void Movetotargetonly ( string targetname , float timetomove ) {
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		// move the camera to position
		cameraObjecttarget = GameObject.Find(targetname);
		// write the chosen cameraposition name
		global.CAMNAME = cameraObjecttarget.name;
		// give the camera its new pos/rot
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotationX = 0;
		cameratargetrotationZ = 0;
		//ROTATE TO 0 0
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		// Only x and z are tweened to 0, and y keeps the current heading, so the camera levels
		// out.
		iTween.RotateTo(cameraObject, iTween.Hash("x", 0, "z", 0, "time", timetomove, "easetype", easingtype));
	}
	public virtual void Movetotargetdelayed ( string targetname , float timetomove , float delaytime ) {
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		// store the previous camera position/rotation so that we can send the camera back to where it was
		cameraPREVIOUStargetvector3 = cameraObject.transform.position;
		cameraPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		// get the ROOM where to move the camera to
		cameraObjecttarget = GameObject.Find(targetname);
		// write the chosen cameraposition name
		global.CAMNAME = cameraObjecttarget.name;
		// give the camera its new pos/rot
		cameratargetvector3 = cameraObjecttarget.transform.position;
		cameratargetrotation = cameraObjecttarget.transform.eulerAngles;
		// move the camera to its new pos/rot
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameratargetvector3, "time", timetomove, "delay", delaytime, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameratargetrotation, "time", timetomove, "delay", delaytime, "easetype", easingtype));
	} 
	/// <summary>
	/// Also skips saving the previous pose.
	/// </summary>
	public virtual void Rotatevector3 ( float rx , float ry , float rz , float rtimetorotate ) {
		previousCAMPOS = global.CAMPOSITION;
		overActive = false;
		cameramoving = true;
		iTween.RotateTo(cameraObject, iTween.Hash("x", rx, "y", ry, "z", rz, "time", rtimetorotate, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	} 
	public virtual void Movetoprevious ( float timetomovep ) {
		overActive = false;
		cameramoving = true;
		iTween.MoveTo(cameraObject, iTween.Hash("position", cameraPREVIOUStargetvector3, "time", timetomovep, "easetype", easingtype, "oncomplete", "Cameramovepreviouscomplete", "oncompletetarget", gameObject));
		// The 0.01 s delay starts the rotation one step after the move.
		iTween.RotateTo(cameraObject, iTween.Hash("rotation", cameraPREVIOUStargetrotation, "time", timetomovep, "delay", 0.01f, "easetype", easingtype));
	}
	public virtual void Cameramovecomplete () {
		overActive = true;
		cameramoving = false;
		print("CAMERA MOVING = " + cameramoving );
		// Each completed move resets the easing, so a custom easingtype lasts for one move only.
		easingtype = "easeInOutQuad";
		print("CAM POS = " + global.CAMPOSITION );
	}
	public virtual void Cameramovepreviouscomplete () {
		// Snaps to the exact stored pose so the tween's end leaves no leftover drift.
		cameraObject.transform.position = cameraPREVIOUStargetvector3;
		cameraObject.transform.eulerAngles = cameraPREVIOUStargetrotation;
		overActive = true;
		cameramoving = false;
		print("CAMERA MOVING = " + cameramoving );
		easingtype = "easeInOutQuad";
		// this sets cameraPOSITION variable back to the one before we moved.
		global.CAMPOSITION = previousCAMPOS;
		print("CURRENT CAM POS = " + global.CAMPOSITION );
	}
	//doing some camera stuff, some nice easing!!!
	public virtual void Lookattarget ( string ltargetname , float ltimetomove ) {
		overActive = false;
		cameramoving = true;
		cameralookPREVIOUStargetrotation = cameraObject.transform.eulerAngles;
		cameralookObjecttarget = GameObject.Find(ltargetname);
		cameralooktargetrotation = cameralookObjecttarget.transform.position;
		iTween.LookTo(cameraObject, iTween.Hash("looktarget", cameralooktargetrotation, "time", ltimetomove, "easetype", easingtype));
		// Starts after twice the look time, holding the look for one full look time before turning
		// back.
		iTween.RotateTo(cameraObject, iTween.Hash("delay", ltimetomove * 2, "rotation", cameralookPREVIOUStargetrotation, "time", ltimetomove, "easetype", easingtype, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}
	public virtual void Lookinandout ( float distancetomove , float timetomove ) {
		overActive = false;
		cameramoving = true;
		iTween.MoveBy(cameraObject, iTween.Hash("z", distancetomove, "time", timetomove, "easetype", easingtype, "islocal", true));
		// Starts when the forward move ends, so the camera comes back to where it began after 2 ×
		// timetomove.
		iTween.MoveBy(cameraObject, iTween.Hash("z", -distancetomove, "time", timetomove, "easetype", easingtype, "delay", timetomove, "islocal", true, "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	}
	public virtual void cameraFadein ( float fadeintoamount , float fadeintime ) {
		// CameraFadeAdd creates the fade texture iTween needs before CameraFadeFrom or
		// CameraFadeTo can draw.
		iTween.CameraFadeAdd();
		iTween.CameraFadeFrom(fadeintoamount, fadeintime);
	}
	public virtual void cameraFadeout ( float fadeouttoamount , float fadeouttime ) {
		iTween.CameraFadeAdd();
		iTween.CameraFadeTo(fadeouttoamount, fadeouttime);
	}
	/// <summary>
	/// Both tweens are queued at once, so delayamount should be at least movetime1 or the second
	/// move overrides the first.
	/// </summary>
	public virtual void movevia2cameras ( string camera1name , float movetime1 , string camera2name , float movetime2 , float delayamount , int finalcamerapos ) {
		// move to first cam
		Movetotarget(camera1name, movetime1);
		// move into second cam
		Movetotargetdelayed(camera2name, movetime2, delayamount);
		// Set right away, not at the end of the move, so code reading CAMPOSITION mid-move already
		// sees the final position.
		global.CAMPOSITION = finalcamerapos;
	}
	public virtual void movevia3cameras ( string camera1name , float movetime1 , string camera2name , float movetime2 , float delayamount2 , string camera3name , float movetime3 , float delayamount3 , int finalcamerapos ) {
		// move to first cam
		Movetotarget(camera1name, movetime1);
		// move into second cam
		Movetotargetdelayed(camera2name, movetime2, delayamount2);
		// Each delay is counted from this call, not from the end of the previous leg.
		Movetotargetdelayed(camera3name, movetime3, delayamount3);
		global.CAMPOSITION = finalcamerapos;
	}
	public virtual void Camerashake ( float shakeamountx , float shakeamounty , float shakeamountz , float shaketime ) {
		cameramoving = true;
		// Local shake in the camera's own frame; cameramoving is used as a guard against starting
		// another shake.
		iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true, "oncomplete", "Camerashakecomplete", "oncompletetarget", gameObject));
	}
	public virtual void Camerashakecomplete () {
		// set the variable so that when we test again, we can call it.
		cameramoving = false;
	}
	public virtual void CamerashakeNOMOVE ( float shakeamountx , float shakeamounty , float shakeamountz , float shaketime ) {
		// Does not touch cameramoving, so it can run during other camera moves.
		iTween.ShakePosition(cameraObject, iTween.Hash("x", shakeamountx, "y", shakeamounty, "z", shakeamountz, "time", shaketime, "islocal", true));
	}
	public virtual void FOVIN2OUT ( float zoomin , float zoomout , float time ) {
		cameramoving = true;
		// The tween runs on this object, calling animateFieldOfView every frame with the value
		// between zoomin and zoomout.
		iTween.ValueTo(gameObject, iTween.Hash("from", zoomin, "to", zoomout, "time", time, "onupdate", "animateFieldOfView", "easetype", "easeinoutcubic", "oncomplete", "Cameramovecomplete", "oncompletetarget", gameObject));
	} 
	public virtual void animateFieldOfView ( float newFieldOfView ) {
		Camera.main.fieldOfView = newFieldOfView;
	}
	public virtual void Main () {
		// Needs objects named ROOT and Main Camera in the scene before any camera call runs.
		global = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameraObject = GameObject.Find("Main Camera");
	}
}
