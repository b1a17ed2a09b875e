/*
 * Runs a five-button symbol puzzle: the centre object shows one of five textures, redrawn at
 * random every two seconds, and only the button whose number matches the texture on show can be
 * pressed. Main finds the objects and starts a getRANDOM-to-setMIDDLE loop through Invoke. Update
 * passes left-button releases at camera position 2 to checkClicks, which sinks a matching button
 * that is still up and calls checkifdone. Once all five buttons are down, the puzzle opens a door,
 * raises stairs through CONTROL6 and stops the redraw loop.
 */
using System;
using UnityEngine;

[Serializable]
public partial class pentaclepuzzle1 : MonoBehaviour
{
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SFX;
	private int puzzledone;
	private int but1done;
	private int but2done;
	private int but3done;
	private int but4done;
	private int but5done;
	private int randomMAX;
	private int randomCHOICE;
	private GameObject MIDDLE;
	private GameObject BUT1;
	private GameObject BUT2;
	private GameObject BUT3;
	private GameObject BUT4;
	private GameObject BUT5;
	public Texture2D texture1;
	public Texture2D texture2;
	public Texture2D texture3;
	public Texture2D texture4;
	public Texture2D texture5;
	private Ray ray;
	private RaycastHit hit;
	private string clicked;
	
	/// <summary>
	/// Shows the symbol for randomCHOICE on the centre and, while the puzzle is unsolved, draws a
	/// new one 2 s later, so each of the five buttons gets its turn.
	/// </summary>
	public virtual void setMIDDLE()
	{
		Texture2D[] textures = { texture1, texture2, texture3, texture4, texture5 };
		MIDDLE.GetComponent<Renderer>().material.mainTexture = textures[randomCHOICE - 1];
		if (puzzledone == 0)
		{
			Invoke("getRANDOM", 2);
		}
	}
	
	public virtual void getRANDOM()
	{
		// Range with int bounds excludes the upper bound, so with randomMAX 6 this yields 1 to 5,
		// matching texture indexes 0 to 4 in setMIDDLE. A draw can repeat or pick an already
		// pressed button, leaving nothing to press until the next draw.
		randomCHOICE = UnityEngine.Random.Range(1, randomMAX);
		setMIDDLE();
	}
	
	public virtual void Update()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (VARS.CAMPOSITION == 2 && Input.GetMouseButtonUp(0) && !cameratools.cameramoving && puzzledone == 0 && Physics.Raycast(ray, out hit))
		{
			clicked = hit.collider.name;
			checkClicks();
		}
	}
	
	public virtual void checkClicks()
	{
		// A click counts only if it names the button for the symbol on show and that button is
		// still up; a wrong or repeated click does nothing.
		if (clicked == "but1" && randomCHOICE == 1 && but1done == 0)
		{
			but1done = 1;
			iTween.MoveBy(BUT1, iTween.Hash(new object[] { "y", -1, "time", 0.2f, "easetype", "linear" }));
			print("but 1 clicked");
			SFX.playLOCKCLICK();
			checkifdone();
		}
		else if (clicked == "but2" && randomCHOICE == 2 && but2done == 0)
		{
			but2done = 1;
			iTween.MoveBy(BUT2, iTween.Hash(new object[] { "y", -1, "time", 0.2f, "easetype", "linear" }));
			print("but 2 clicked");
			SFX.playLOCKCLICK();
			checkifdone();
		}
		else if (clicked == "but3" && randomCHOICE == 3 && but3done == 0)
		{
			but3done = 1;
			iTween.MoveBy(BUT3, iTween.Hash(new object[] { "y", -1, "time", 0.2f, "easetype", "linear" }));
			print("but 3 clicked");
			SFX.playLOCKCLICK();
			checkifdone();
		}
		else if (clicked == "but4" && randomCHOICE == 4 && but4done == 0)
		{
			but4done = 1;
			iTween.MoveBy(BUT4, iTween.Hash(new object[] { "y", -1, "time", 0.2f, "easetype", "linear" }));
			print("but 4 clicked");
			SFX.playLOCKCLICK();
			checkifdone();
		}
		else if (clicked == "but5" && randomCHOICE == 5 && but5done == 0)
		{
			but5done = 1;
			iTween.MoveBy(BUT5, iTween.Hash(new object[] { "y", -1, "time", 0.2f, "easetype", "linear" }));
			print("but 5 clicked");
			SFX.playLOCKCLICK();
			checkifdone();
		}
	}
	
	public virtual void checkifdone()
	{
		if (but1done == 1 && but2done == 1 && but3done == 1 && but4done == 1 && but5done == 1)
		{
			// puzzledone stops Update's input and keeps setMIDDLE from scheduling another draw,
			// though a draw already pending can still change the centre texture one more time.
			puzzledone = 1;
			iTween.MoveBy(MIDDLE, iTween.Hash(new object[] { "y", -1, "time", 0.2f, "easetype", "linear" }));
			SFX.playLOCKOPEN();
			cameratools.movevia2cameras("CAM2a", 2.0f, "CAM2a", 2.0f, 2.0f, 2);
			Invoke("showleftnright", 6.0f);
			iTween.MoveBy(GameObject.Find("demondoor2"), iTween.Hash(new object[] { "y", 7, "time", 4, "easetype", "linear" }));
			GameObject.Find("CONTROL6").GetComponent<controlLEVEL6>().RAISESTAIRS();
		}
	}
	
	public virtual void showleftnright()
	{
		VARS.CLICKSACTIVE = 1;
		GameObject.Find("CONTROL6").GetComponent<controlLEVEL6>().SHOWBUTTONS("101");
	}
	
	public virtual void Main()
	{
		VARS = (globalvars) GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools) GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager) GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		randomMAX = 6;
		randomCHOICE = 1;
		randomCHOICE = UnityEngine.Random.Range(1, randomMAX);
		MIDDLE = GameObject.Find("eyemiddle");
		BUT1 = GameObject.Find("but1");
		BUT2 = GameObject.Find("but2");
		BUT3 = GameObject.Find("but3");
		BUT4 = GameObject.Find("but4");
		BUT5 = GameObject.Find("but5");
		// MIDDLE must already be found here, because getRANDOM calls setMIDDLE at once, and
		// setMIDDLE sets MIDDLE's texture.
		getRANDOM();
	}
}
