/*
 * Runs a timing lock-pick minigame and applies its rewards. Main looks up the shared components on
 * ROOT and the UI objects, then schedules INITIALCHECK to reopen locks finished in earlier
 * sessions. STARTLOCKPICK shows the panel and arms a run; each Update then sweeps the moving bar
 * through PULSEBAR, and each CLICKTOPICK either counts a hit or resets progress. When the hit
 * count reaches the target, CHECKPICK freezes the bars and CHECKWHICHLOCKDONE records the lock by
 * IDNUM in globalvars and PlayerPrefs and animates the matching lid or door. CLOSELOCKPICKUI hides
 * the panel and clears the BGOPEN flag that STARTLOCKPICK set.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class lockpickstuff : MonoBehaviour
{
    private audiomanager SFX;

    /// <summary>
    /// True while the panel is open; together with PICKDONE it decides whether Update sweeps the
    /// bar.
    /// </summary>
    private bool pickactive;

    private float pickscale;

    /// <summary>
    /// The lock being picked, set by STARTLOCKPICK; CHECKWHICHLOCKDONE branches on it, with 1 to 8
    /// for lid boxes and 51 and 52 for doors.
    /// </summary>
    public int IDNUM;

    private GameObject UI;

    private globalvars VARS;

    private cameramovetools cameratools;

    /// <summary>
    /// Sweep direction of the moving bar: 1 grows toward 1, 0 shrinks toward 0.
    /// </summary>
    private int direction;
    private GameObject WELLDONETEXT;
    private Image PICKBAR;
    private Image MOVINGBAR;
    /// <summary>
    /// Set on the winning hit; it stops the sweep and makes further clicks do nothing until the
    /// next STARTLOCKPICK.
    /// </summary>
    private bool PICKDONE;
    /// <summary>
    /// Consecutive hits in this run and the count needed to finish; their ratio is the progress bar
    /// width.
    /// </summary>
    private float PICKCOUNT;
    private float PICKMAX;
    /// <summary>
    /// Current moving bar width, kept between 0 and 1, and how much it changes on each frame.
    /// </summary>
    private float movingbarscale;
    private float movingbarspeed;

    public virtual void Update()
    {
        // The sweep advances once per frame, so its speed in seconds depends on frame rate; it
        // stops as soon as the lock is done, leaving the bar where it ended.
        if (pickactive && !PICKDONE)
        {
            PULSEBAR();
        }
    }

    /// <summary>
    /// Arms a new run for lock ID: SPEED becomes the per-frame bar step and HITS the number of
    /// consecutive hits needed, which must be nonzero because progress divides by it. Setting
    /// itemACTIVE and itemMODE to 1 selects the first cursor sprite in mainpointer, and BGOPEN = 1
    /// makes moveobject ignore clicks while the panel is up.
    /// </summary>
    public virtual void STARTLOCKPICK(int ID, float SPEED, float HITS)
    {
        VARS.itemACTIVE = 1;
        VARS.itemMODE = 1;
        SFX.playLOCKSHORT();
        PICKDONE = false;
        VARS.BGOPEN = 1;
        WELLDONETEXT.SetActive(false);
        pickactive = true;
        UI.SetActive(true);
        movingbarspeed = SPEED;
        // Only progress is reset; movingbarscale and direction carry over, so the sweep resumes
        // from where the last run left it.
        PICKCOUNT = 0;
        PICKMAX = HITS;
        IDNUM = ID;
        print("LOCK PICK ID = " + IDNUM);
        print("LOCK PICK SPEED = " + SPEED);
        print("LOCK PICK HITS = " + HITS);
        // PICKCOUNT is 0 here, so the progress bar starts empty.
        pickscale = PICKCOUNT / PICKMAX;
        Vector3 pickbarScale = PICKBAR.transform.localScale;
        pickbarScale.x = pickscale;
        PICKBAR.transform.localScale = pickbarScale;
    }

    /// <summary>
    /// Scores one click against the current bar position; clicks after the lock is done are
    /// ignored.
    /// </summary>
    public virtual void CLICKTOPICK()
    {
        if (!PICKDONE)
        {
            // The hit window is strictly between 0.42 and 0.58, a band 0.16 wide around the
            // middle; a value of exactly 0.42 or 0.58 counts as a miss.
            bool tooLow = movingbarscale <= 0.42f;
            bool tooHigh = movingbarscale >= 0.58f;
            if (!tooLow && !tooHigh)
            {
                print("PICK HIT!!!!!!");
                PICKCOUNT = PICKCOUNT + 1;
                // CHECKPICK runs before the click sound, so on the winning hit the open sound
                // starts first and both play.
                CHECKPICK();
                SFX.playLOCKCLICK();
            }
            else
            {
                print("PICK MISSED!!!!!!");
                // A miss throws away all progress, so the HITS target must be reached in one
                // unbroken streak.
                PICKCOUNT = 0;
                pickscale = PICKCOUNT / PICKMAX;
                Vector3 pickbarScale = PICKBAR.transform.localScale;
                pickbarScale.x = pickscale;
                PICKBAR.transform.localScale = pickbarScale;
                SFX.playLOCKSHORT();
            }
        }
    }

    /// <summary>
    /// Redraws progress as PICKCOUNT / PICKMAX, for example 3 of 4 hits gives a bar at 0.75, and
    /// finishes the lock once the count equals the target.
    /// </summary>
    public virtual void CHECKPICK()
    {
        pickscale = PICKCOUNT / PICKMAX;
        Vector3 pickbarScale = PICKBAR.transform.localScale;
        pickbarScale.x = pickscale;
        PICKBAR.transform.localScale = pickbarScale;
        print("LOCK PICKSCALE = " + pickscale);
        // Exact float equality works because PICKCOUNT grows in whole steps from 0 toward a whole
        // HITS value; the !PICKDONE test keeps the finish from running twice.
        if (PICKCOUNT == PICKMAX && !PICKDONE)
        {
            PICKDONE = true;
            // Both bars are forced to full width as the finished display; since Update no longer
            // calls PULSEBAR, the moving bar stays full.
            Vector3 fullPickScale = PICKBAR.transform.localScale;
            fullPickScale.x = 1f;
            PICKBAR.transform.localScale = fullPickScale;
            Vector3 fullMovingScale = MOVINGBAR.transform.localScale;
            fullMovingScale.x = 1f;
            MOVINGBAR.transform.localScale = fullMovingScale;
            WELLDONETEXT.SetActive(true);
            SFX.playLOCKOPEN();
            CHECKWHICHLOCKDONE();
        }
    }

    /// <summary>
    /// Every finished lock adds 100 points, even an IDNUM with no branch below. For lid locks 1 to
    /// 8 it sets the matching globalvars flag, saves it to PlayerPrefs at once, disables the box
    /// collider so the box no longer takes mouse clicks, and slides the lid to local z 0.8 over 5
    /// seconds. Lock 5 also starts music.
    /// </summary>
    public virtual void CHECKWHICHLOCKDONE()
    {
        VARS.ADDSCORE(100);
        if (IDNUM == 1)
        {
            VARS.lock1done = 1;
            PlayerPrefs.SetInt("lock1done", 1);
            PlayerPrefs.Save();
            // Lock 1 uses differently named objects than locks 2 to 8; each name must match an
            // active scene object or Find returns null.
            GameObject.Find("locktest1").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("lid1"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
        }

        if (IDNUM == 2)
        {
            VARS.lock2done = 1;
            PlayerPrefs.SetInt("lock2done", 1);
            PlayerPrefs.Save();
            GameObject.Find("BOX2").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID2"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
        }

        if (IDNUM == 3)
        {
            VARS.lock3done = 1;
            PlayerPrefs.SetInt("lock3done", 1);
            PlayerPrefs.Save();
            GameObject.Find("BOX3").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID3"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
        }

        if (IDNUM == 4)
        {
            VARS.lock4done = 1;
            PlayerPrefs.SetInt("lock4done", 1);
            PlayerPrefs.Save();
            GameObject.Find("BOX4").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID4"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
        }

        if (IDNUM == 5)
        {
            VARS.lock5done = 1;
            PlayerPrefs.SetInt("lock5done", 1);
            PlayerPrefs.Save();
            GameObject.Find("BOX5").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID5"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
            SFX.playMUSIC1();
        }

        if (IDNUM == 6)
        {
            VARS.lock6done = 1;
            PlayerPrefs.SetInt("lock6done", 1);
            PlayerPrefs.Save();
            GameObject.Find("BOX6").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID6"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
        }

        if (IDNUM == 7)
        {
            VARS.lock7done = 1;
            PlayerPrefs.SetInt("lock7done", 1);
            PlayerPrefs.Save();
            GameObject.Find("BOX7").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID7"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
        }

        if (IDNUM == 8)
        {
            VARS.lock8done = 1;
            PlayerPrefs.SetInt("lock8done", 1);
            PlayerPrefs.Save();
            GameObject.Find("BOX8").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID8"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    5,
                    "islocal",
                    true
                }));
        }

        // Ids 51 and 52 are doors: they rotate instead of sliding and tell the level 5 controller
        // which door is unlocked. iTween RotateBy counts in full turns, so 0.23 is about 83
        // degrees, and the two doors turn in opposite directions.
        if (IDNUM == 51)
        {
            VARS.door1status = 1;
            PlayerPrefs.SetInt("door1status", 1);
            PlayerPrefs.Save();
            iTween.RotateBy(GameObject.Find("DOORROTATE2"),
                iTween.Hash(new object[]
                {
                    "y",
                    -0.23f,
                    "time",
                    1,
                    "islocal",
                    true
                }));
            ((controlLEVEL5)GameObject.Find("CONTROL5").GetComponent(typeof (controlLEVEL5))).demondoor1unlocked = true;
        }

        if (IDNUM == 52)
        {
            VARS.door2status = 1;
            PlayerPrefs.SetInt("door2status", 1);
            PlayerPrefs.Save();
            iTween.RotateBy(GameObject.Find("DOORROTATE1"),
                iTween.Hash(new object[]
                {
                    "y",
                    0.23f,
                    "time",
                    1,
                    "islocal",
                    true
                }));
            ((controlLEVEL5)GameObject.Find("CONTROL5").GetComponent(typeof (controlLEVEL5))).demondoor2unlocked = true;
        }
    }

    /// <summary>
    /// Restores locks finished in earlier sessions for the current level, using the same lid move
    /// as CHECKWHICHLOCKDONE but with time 0 so lids jump open. Level 1 maps to lock 1, level 2 to
    /// lock 2, level 3 to locks 3 and 4, level 5 to locks 5 and 6, and level 6 to locks 7 and 8;
    /// door states and other levels are not touched here.
    /// </summary>
    public virtual void INITIALCHECK()
    {
        if (VARS.LEVELNUM == 1 && VARS.lock1done == 1)
        {
            GameObject.Find("locktest1").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("lid1"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    0,
                    "islocal",
                    true
                }));
        }

        if (VARS.LEVELNUM == 2 && VARS.lock2done == 1)
        {
            GameObject.Find("BOX2").GetComponent<Collider>().enabled = false;
            iTween.MoveTo(GameObject.Find("LID2"),
                iTween.Hash(new object[]
                {
                    "z",
                    0.8f,
                    "time",
                    0,
                    "islocal",
                    true
                }));
        }

        if (VARS.LEVELNUM == 3)
        {
            if (VARS.lock3done == 1)
            {
                GameObject.Find("BOX3").GetComponent<Collider>().enabled = false;
                iTween.MoveTo(GameObject.Find("LID3"),
                    iTween.Hash(new object[]
                    {
                        "z",
                        0.8f,
                        "time",
                        0,
                        "islocal",
                        true
                    }));
            }

            if (VARS.lock4done == 1)
            {
                GameObject.Find("BOX4").GetComponent<Collider>().enabled = false;
                iTween.MoveTo(GameObject.Find("LID4"),
                    iTween.Hash(new object[]
                    {
                        "z",
                        0.8f,
                        "time",
                        0,
                        "islocal",
                        true
                    }));
            }
        }

        if (VARS.LEVELNUM == 5)
        {
            if (VARS.lock5done == 1)
            {
                GameObject.Find("BOX5").GetComponent<Collider>().enabled = false;
                iTween.MoveTo(GameObject.Find("LID5"),
                    iTween.Hash(new object[]
                    {
                        "z",
                        0.8f,
                        "time",
                        0,
                        "islocal",
                        true
                    }));
            }

            if (VARS.lock6done == 1)
            {
                GameObject.Find("BOX6").GetComponent<Collider>().enabled = false;
                iTween.MoveTo(GameObject.Find("LID6"),
                    iTween.Hash(new object[]
                    {
                        "z",
                        0.8f,
                        "time",
                        0,
                        "islocal",
                        true
                    }));
            }
        }

        if (VARS.LEVELNUM == 6)
        {
            if (VARS.lock7done == 1)
            {
                GameObject.Find("BOX7").GetComponent<Collider>().enabled = false;
                iTween.MoveTo(GameObject.Find("LID7"),
                    iTween.Hash(new object[]
                    {
                        "z",
                        0.8f,
                        "time",
                        0,
                        "islocal",
                        true
                    }));
            }

            if (VARS.lock8done == 1)
            {
                GameObject.Find("BOX8").GetComponent<Collider>().enabled = false;
                iTween.MoveTo(GameObject.Find("LID8"),
                    iTween.Hash(new object[]
                    {
                        "z",
                        0.8f,
                        "time",
                        0,
                        "islocal",
                        true
                    }));
            }
        }
    }

    /// <summary>
    /// Hides the panel and lets other clicks through again by clearing BGOPEN; the itemACTIVE and
    /// itemMODE values set by STARTLOCKPICK are left as they are.
    /// </summary>
    public virtual void CLOSELOCKPICKUI()
    {
        SFX.playLOCKSHORT();
        pickactive = false;
        UI.SetActive(false);
        VARS.BGOPEN = 0;
    }

    /// <summary>
    /// Moves the bar one step and bounces at the ends. With speed 0.3 rising from 0 it goes 0.3,
    /// 0.6, 0.9; 0.9 exceeds 1 - 0.3, so it snaps to 1, turns down and ticks, then falls 0.7, 0.4,
    /// 0.1 and snaps to 0. Snapping puts the turning points at exactly 0 and 1, and each bounce
    /// plays one tick.
    /// </summary>
    public virtual void PULSEBAR()
    {
        if (direction == 1 && movingbarscale < 1 - movingbarspeed)
        {
            movingbarscale = movingbarscale + movingbarspeed;
            if (movingbarscale > 1 - movingbarspeed)
            {
                direction = 0;
                movingbarscale = 1;
                SFX.playLOCKTIC();
            }

            Vector3 barScale = MOVINGBAR.transform.localScale;
            barScale.x = movingbarscale;
            MOVINGBAR.transform.localScale = barScale;
        }
        else if (direction == 0 && movingbarscale > 0 + movingbarspeed)
        {
            movingbarscale = movingbarscale - movingbarspeed;
            if (movingbarscale < 0 + movingbarspeed)
            {
                direction = 1;
                movingbarscale = 0;
                SFX.playLOCKTIC();
            }

            Vector3 barScale = MOVINGBAR.transform.localScale;
            barScale.x = movingbarscale;
            MOVINGBAR.transform.localScale = barScale;
        }
    }

    /// <summary>
    /// Must run before any other method here, since they all use the references it looks up; ROOT
    /// must carry audiomanager and globalvars, and the UI objects must be active now because
    /// GameObject.Find skips inactive objects.
    /// </summary>
    public virtual void Main()
    {
        SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof (audiomanager));
        VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof (globalvars));
        cameratools = (cameramovetools)GameObject.Find("ROOT").GetComponent(typeof (cameramovetools));
        pickactive = true;
        UI = GameObject.Find("LOCKPICKUI");
        WELLDONETEXT = GameObject.Find("lockpickedtext");
        WELLDONETEXT.SetActive(false);
        PICKBAR = (Image)GameObject.Find("pickbar").GetComponent(typeof (Image));
        MOVINGBAR = (Image)GameObject.Find("movingbar").GetComponent(typeof (Image));
        // The panel is hidden only after its parts were found, since later Find calls could not
        // reach them.
        UI.SetActive(false);
        pickactive = false;
        PICKCOUNT = 0;
        // These defaults of 4 hits and 0.02 per frame are overwritten by every STARTLOCKPICK.
        PICKMAX = 4f;
        direction = 1;
        movingbarscale = 0;
        movingbarspeed = 0.02f;
        // INITIALCHECK is delayed half a second and called by name through Invoke, so renaming the
        // method breaks the restore.
        Invoke("INITIALCHECK", 0.5f);
    }
}
