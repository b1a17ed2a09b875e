/*
 * A four-eye puzzle used at camera position 3. Each released click on an eye starts a 0.2 s
 * quarter-turn tween and flips that eye's 0/1 state. New clicks are then blocked until the tween
 * time has passed. When the states read 1, 1, 0, 1, the puzzle marks itself done and opens
 * demondoor3. It also hides the navigation buttons of CONTROL6's controlLEVEL6, disables clicks
 * and moves the camera. Six seconds later it re-enables clicks and shows left and right.
 */
using UnityEngine; 

[System.Serializable]
public class eyepuzzle1 : MonoBehaviour { 

	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SFX;
	
	private int eye1done; 
	private int eye2done;
	private int eye3done;
	private int eye4done;
	

	
	/// <summary>
	/// Each pos is the click count modulo 2, not the eye's angle: two clicks turn the eye 180
	/// degrees and bring pos back to 0.
	/// </summary>
	private int eye1pos; 
	private int eye2pos; 
	private int eye3pos; 
	private int eye4pos; 
	
	
	
	/// <summary>
	/// Set to 1 for 0.2 s, the tween time, so a click during a rotation is ignored rather than
	/// stacking another tween.
	/// </summary>
	private int eyemoving;
	private int puzzledone;
	
	
	
	private Ray ray;
	private RaycastHit hit;
	
	
	private string clicked;
	
	void Update () {
		
		
		
		//--------<mousestuff
		
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		
		// Acts on mouse release and only at camera position 3, with the camera still, no eye
		// rotating and the puzzle unsolved.
		if(VARS.CAMPOSITION == 3 && Input.GetMouseButtonUp(0) && cameratools.cameramoving == false && eyemoving == 0 && puzzledone == 0 && Physics.Raycast(ray,out hit)){
			clicked = hit.collider.name;
			checkClicks(); 
		}
		
		
		
	}

	public virtual void	checkClicks(){
		
		if(clicked == "1eye1"){
			// iTween RotateBy amounts are fractions of a full turn, so 0.25 is 90 degrees about y.
			iTween.RotateBy(GameObject.Find("1eye1"),iTween.Hash("y",.25f,"time",.2f,"easetype","linear"));
			if(eye1pos == 0){
				eye1pos = 1; 
			}else if(eye1pos == 1){
				eye1pos = 0; 
			}
			print ("eye 1 clicked = " + eye1pos);
			
			SFX.playLOCKCLICK();			
			eyemoving = 1;
			Invoke("eyenotmoving",.2f);
			checkifdone();
		}else if(clicked == "1eye2"){
			iTween.RotateBy(GameObject.Find("1eye2"),iTween.Hash("y",.25f,"time",.2f,"easetype","linear"));
			if(eye2pos == 0){
				eye2pos = 1; 
			}else if(eye2pos == 1){
				eye2pos = 0; 
			}
			print ("eye 2 clicked = " + eye2pos);
			
			SFX.playLOCKCLICK();			
			eyemoving = 1;
			Invoke("eyenotmoving",.2f);
			checkifdone();		
		}else if(clicked == "1eye3"){
			iTween.RotateBy(GameObject.Find("1eye3"),iTween.Hash("y",.25f,"time",.2f,"easetype","linear"));
			if(eye3pos == 0){
				eye3pos = 1; 
			}else if(eye3pos == 1){
				eye3pos = 0; 
			}
			print ("eye 3 clicked = " + eye3pos);
			
			SFX.playLOCKCLICK();			
			eyemoving = 1;
			Invoke("eyenotmoving",.2f);
			checkifdone();	
		}else if(clicked == "1eye4"){
			iTween.RotateBy(GameObject.Find("1eye4"),iTween.Hash("y",.25f,"time",.2f,"easetype","linear"));
			if(eye4pos == 0){
				eye4pos = 1; 
			}else if(eye4pos == 1){
				eye4pos = 0; 
			}
			print ("eye 4 clicked = " + eye4pos);
			
			SFX.playLOCKCLICK();			
			eyemoving = 1;
			Invoke("eyenotmoving",.2f);
			checkifdone();	
		}	
		
		
		
	}
	
	public virtual void	checkifdone(){
		
		// puzzledone is set first, so this sequence runs only once.
		if(eye1pos == 1 && eye2pos == 1 && eye3pos == 0 && eye4pos == 1 && puzzledone == 0){
			puzzledone = 1;
			
			GameObject.Find("CONTROL6").GetComponent<controlLEVEL6>().SHOWBUTTONS("000");
			
			SFX.playLOCKOPEN();
			// Raises the door 7 units over 4 seconds.
			iTween.MoveBy(GameObject.Find("demondoor3"),iTween.Hash("y",7,"time",4,"easetype","linear"));
			
			VARS.CLICKSACTIVE = 0;
			
			cameratools.movevia2cameras("CAM3a",2,"CAM3a",1,5,3);
			
			// Six seconds after solving, showleftnright restores clicks and shows left and right
			// with "101".
			Invoke("showleftnright",6);
			
		}
	}

	public virtual void	showleftnright(){
		
		VARS.CLICKSACTIVE = 1;
		GameObject.Find("CONTROL6").GetComponent<controlLEVEL6>().SHOWBUTTONS("101");
	}

	public virtual void	eyenotmoving(){
		eyemoving = 0;
	}



	
	public virtual void Main () { 
				
				VARS = (GameObject.Find("ROOT").GetComponent(typeof(globalvars)) as globalvars);
				cameratools = (GameObject.Find("ROOT").GetComponent(typeof(cameramovetools)) as cameramovetools);
		SFX = (GameObject.Find("ROOT").GetComponent(typeof(audiomanager)) as audiomanager);
				
				eye1done = 0;
				eye2done = 0;
				eye3done = 0;
				eye4done = 0;
				
			
				
				eye1pos = 0;
				eye2pos = 0;
				eye3pos = 0;		
				eye4pos = 0;

				eyemoving = 0;
				puzzledone = 0;
	} 

}
