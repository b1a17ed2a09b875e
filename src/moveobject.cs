/*
 * Slides this object once when it is clicked under the right conditions. OnMouseDown checks the
 * camera position and global click flags in globalvars, then MOVESTUFF plays a sound and starts
 * one iTween move per enabled axis; Main must run first to fill VARS and SFX.
 */
using System;
using UnityEngine;

[Serializable]
public class moveobject : MonoBehaviour
{
    private audiomanager SFX;

    public bool X;

    public bool Y;

    public bool Z;

    public float timetomove;

    public float distance;

    public int CAM;

    private bool done;

    public Ray ray;

    public RaycastHit hit;

    private globalvars VARS;

    public virtual void OnMouseDown()
    {
        // Clicks count only from camera position CAM, with clicks enabled, the inventory closed
        // and BGOPEN at 0, which the lock-pick panel sets to 1 while open. Setting done afterwards
        // makes the move one-shot.
        if (CAM == VARS.CAMPOSITION && !done && VARS.CLICKSACTIVE == 1 && !VARS.INVOPEN &&
            VARS.BGOPEN == 0)
        {
            MOVESTUFF();
            done = true;
        }
    }

    public virtual void MOVESTUFF()
    {
        var on = true;
        SFX.playDRAGBODY();
        // Each true axis starts its own tween of distance over timetomove, so several set axes
        // give several tweens; the sound plays even when no axis is set.
        if (X == on)
        {
            iTween.MoveBy(gameObject,
                iTween.Hash(new object[]
                {
                    "x",
                    distance,
                    "time",
                    timetomove,
                    "easetype",
                    "linear",
                    "oncomplete",
                    "changeDirection",
                    "oncompletetarget",
                    gameObject
                }));
        }

        if (Y == on)
        {
            iTween.MoveBy(gameObject,
                iTween.Hash(new object[]
                {
                    "y",
                    distance,
                    "time",
                    timetomove,
                    "easetype",
                    "linear",
                    "oncomplete",
                    "changeDirection",
                    "oncompletetarget",
                    gameObject
                }));
        }

        if (Z == on)
        {
            iTween.MoveBy(gameObject,
                iTween.Hash(new object[]
                {
                    "z",
                    distance,
                    "time",
                    timetomove,
                    "easetype",
                    "linear",
                    "oncomplete",
                    "changeDirection",
                    "oncompletetarget",
                    gameObject
                }));
        }
    }

    /// <summary>
    /// Named as the oncomplete callback of every tween; it does nothing.
    /// </summary>
    public virtual void changeDirection()
    {
    }

    public virtual void Main()
    {
        VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof (globalvars));
        SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof (audiomanager));
    }
}
