/*
 * Lets the player click an object once to slide it along one local axis, as a step in a puzzle
 * whose progress lives in the shared globalvars component. OnMouseUp accepts a click only when the
 * camera sits at this object's CAMPOS, is not moving, and the object has not moved yet; some IDs
 * also need a flag that an earlier ID set. moveSTUFF starts the tween and then calls checkSTUFF,
 * which on level 4 records this ID's progress so later IDs unlock. Main must run before any click,
 * because it fetches the three components from ROOT.
 */
using UnityEngine;
[System.Serializable]
public class clickandmove : MonoBehaviour
{
	private globalvars VARS;
	private cameramovetools cameratools;
	private audiomanager SFX;
	public int ID;
	public int CAMPOS;
	public bool moveX;
	public bool moveY;
	public bool moveZ;
	public float movedistance;
	public float timetomove;
	/// <summary>
	/// Set at the first accepted click, before the tween ends, so every later click on this object
	/// is ignored.
	/// </summary>
	bool moved;

	public virtual void OnMouseUp()
	{
		if(VARS.CAMPOSITION == CAMPOS && moved == false && cameratools.cameramoving == false)
		{
			if(ID == 1 || ID == 2)
			{
				moved = true;
				SFX.playRANDOMRISE();
				moveSTUFF();
			}
			
			else
			{
				if(ID == 3)
				{
					moved = true;
					SFX.playRANDOMRISE();
					moveSTUFF();
				}
				else
				{
					// The IDs form chains: ID 3 sets trio1, which unlocks ID 4, and ID 4 sets
					// trio2, which unlocks ID 5. IDs outside 1 to 10 never move.
					if(ID == 4 && VARS.trio1 == 1)
					{
						moved = true;
						SFX.playRANDOMRISE();
						moveSTUFF();
					}
					else
					{
						if(ID == 5 && VARS.trio2 == 1)
						{
							moved = true;
							SFX.playRANDOMRISE();
							moveSTUFF();
						}
						else
						{
							if(ID == 6)
							{
								moved = true;
								SFX.playRANDOMRISE();
								moveSTUFF();
							}
							else
							{
								if(ID == 7 && VARS.quad1 == 1)
								{
									moved = true;
									SFX.playRANDOMRISE();
									moveSTUFF();
								}
								else
								{
									if(ID == 8 && VARS.quad2 == 1)
									{
										moved = true;
										SFX.playRANDOMRISE();
										moveSTUFF();
									}
									else
									{
										if(ID == 9 && VARS.quad3 == 1)
										{
											moved = true;
											SFX.playRANDOMRISE();
											moveSTUFF();
										}
										else
										{
											if(ID == 10)
											{
												moved = true;
												SFX.playRANDOMRISE();
												moveSTUFF();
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
	}
	public virtual  void moveSTUFF()
	{
		bool on = true;
		// Only the first enabled axis, in X, Y, Z order, is used. If none is enabled, nothing
		// moves, but checkSTUFF still runs.
		if(moveX == on)
			iTween.MoveBy(gameObject, iTween.Hash("x", movedistance, "time", timetomove, "islocal", true, "easetype", "linear"));
		else
		{
			if(moveY == on)
				iTween.MoveBy(gameObject, iTween.Hash("y", movedistance, "time", timetomove, "islocal", true, "easetype", "linear"));
			else
				if(moveZ == on)
					iTween.MoveBy(gameObject, iTween.Hash("z", movedistance, "time", timetomove, "islocal", true, "easetype", "linear"));
		}
		// Progress is recorded when the tween starts, not when it finishes.
		checkSTUFF();
	}
	public virtual  void checkSTUFF()
	{
		// On any other level a click still moves the object but sets no flags, so gated IDs there
		// stay locked.
		if(VARS.LEVELNUM == 4)
		{
			// IDs 1 and 2 each add one to t1sides, so it counts how many of the two have moved.
			if(ID == 1)
				VARS.t1sides = VARS.t1sides + 1;
			else
				if(ID == 2)
					VARS.t1sides = VARS.t1sides + 1;
				else
				{
					if(ID == 3)
						VARS.trio1 = 1;
					else
					{
						if(ID == 4)
							VARS.trio2 = 1;
						else
						{
							if(ID == 5)
								VARS.trio3 = 1;
							else
							{
								if(ID == 6)
									VARS.quad1 = 1;
								else
								{
									if(ID == 7)
										VARS.quad2 = 1;
									else
									{
										if(ID == 8)
											VARS.quad3 = 1;
										else
										{
											if(ID == 9)
												VARS.quad4 = 1;
											else
												if(ID == 10)
													VARS.buttondone = 1;
										}
									}
								}
							}
						}
					}
				}
		}
	}
	public virtual  void Main()
	{
		// Each lookup finds ROOT again. If ROOT or a component is missing, the field stays null
		// and later clicks fail.
		VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
		cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
		SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
	}
}
