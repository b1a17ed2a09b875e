/*
 * Breaks a rock in three axe strikes. OnMouseUp raycasts only when the camera is still, no
 * inventory or background panel is open and clicks are active. checkClicks then requires the hit
 * to be this object, item 3 to be active, and the current camera to be one that CHECKIDCAMMATCH
 * allows for this rock's ID. The first strike swaps the rock for its shards, the second plays
 * another animation, and the third plays the break, adds 50 points and removes the collider.
 */
using System;
using UnityEngine;

[Serializable]
public class rockbreak : MonoBehaviour
{
	private audiomanager SFX;
	private globalvars VARS;
	private cameramovetools cameratools;
	private Ray  ray;
	private RaycastHit  hit;
	private string clicked;
	public int ID;
	public int CAMNUM;
	private int hitcounter;
	private GameObject rock;
	private GameObject rockshards;
	public bool IDCAMMATCH;

	public virtual void Main()
	{
		SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		hitcounter = 0;
		rock = transform.FindChild("rock").gameObject;
		rockshards = transform.FindChild("rock_shards").gameObject;
		rockshards.SetActive(false);
		IDCAMMATCH = false;
	}

	public virtual void playSOUND()
	{
		SFX.playBREAKROCK();
	}

	public virtual void CHECKIDCAMMATCH()
	{
		CAMNUM = VARS.CAMPOSITION;
		// Each ID lists the camera positions it can be hit from. Because && binds tighter than ||,
		// each ID/camera pair is tested as a unit. IDs 10 to 15 appear twice; for example, ID 10
		// matches camera 3 or 9.
		if (ID == 1 && CAMNUM == 1 || ID == 2 && CAMNUM == 7 || ID == 3 && CAMNUM == 4 || ID == 4 && CAMNUM == 6 || ID == 5 && CAMNUM == 1 || ID == 6 && CAMNUM == 1 || ID == 7 && CAMNUM == 1 || ID == 8 && CAMNUM == 1 || ID == 9 && CAMNUM == 5 || ID == 10 && CAMNUM == 3 || ID == 11 && CAMNUM == 10 || ID == 12 && CAMNUM == 12 || ID == 13 && CAMNUM == 14 || ID == 14 && CAMNUM == 14 || ID == 15 && CAMNUM == 14 || ID == 19 && CAMNUM == 6 || ID == 10 && CAMNUM == 9 || ID == 11 && CAMNUM == 1 || ID == 12 && CAMNUM == 2 || ID == 13 && CAMNUM == 2 || ID == 14 && CAMNUM == 10 || ID == 15 && CAMNUM == 10 || ID == 16 && CAMNUM == 6 || ID == 17 && CAMNUM == 6 || ID == 18 && CAMNUM == 7)
		{
			IDCAMMATCH = true;
		}
		else
		{
			IDCAMMATCH = false;
		}
	}

	public virtual void OnMouseUp()
	{
		ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1)
		{
			if (Physics.Raycast(ray, out hit))
			{
				Debug.Log(hit.collider.name);
				clicked = hit.collider.name;
				CAMNUM = VARS.CAMPOSITION;
				checkClicks();
			}
		}
	}

	public virtual void checkClicks()
	{
		bool on = true;
		print(("ROCK CLICKED = " + clicked));
		print(("ROCK ID = " + ID));
		print(("ROCK CAMNUM = " + CAMNUM));
		CHECKIDCAMMATCH();
		if (clicked == name && VARS.itemACTIVE == 3 && IDCAMMATCH == on)
		{
			if (hitcounter == 0)
			{
				hitcounter = 1;
				rock.SetActive(false);
				rockshards.SetActive(true);
				GetComponent<Animation>().Play("hit1");
				SFX.playAXEHIT();
				return;
			}
			if (hitcounter == 1)
			{
				hitcounter = 2;
				GetComponent<Animation>().Play("hit2");
				SFX.playAXEHIT();
				return;
			}
			if (hitcounter == 2)
			{
				hitcounter = 3;
				GetComponent<Animation>().Play("breakrock");
				SFX.playBREAKROCK();
				VARS.ADDSCORENOPOPUP(50);
				// With the collider gone, later raycasts pass through the rock, and hitcounter 3
				// matches no branch, so the rock can't be hit again.
				UnityEngine.Object.Destroy(hit.collider);
				return;
			}
		}
	}
}
