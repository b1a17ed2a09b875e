/*
 * Makes a scene object a collectible gem. On mouse-up it casts a ray from the main camera, stores
 * the hit collider's name, and compares it with this instance's ID, the current level number and
 * the required camera position. A match for a gem not yet taken sets that gem's flag and raises
 * the shared count on the globalvars component, writes both to PlayerPrefs and saves, then
 * DESTROYGEM adds score, shows a message, plays sounds and removes this object. Main fills the
 * component references that every other method reads, and half a second later checkGEMS deletes
 * any gem whose flag already says it was collected.
 */
using System;







[Serializable]







public class gemcollect : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Unity calls this on the object whose collider was pressed and released. The ray is cast
    /// fresh, so the collider it hits may belong to another object; checkClicks still gets that
    /// name and only acts if it matches the name paired with this instance's ID.
    /// </summary>
    public virtual void OnMouseUp()
    {
        ray = UnityEngine.Camera.main.ScreenPointToRay(UnityEngine.Input.mousePosition);
        // Input is ignored while the camera moves, the inventory is open, BGOPEN is nonzero, or
        // CLICKSACTIVE is not 1. If the raycast hits nothing, clicked keeps its old value but
        // checkClicks is not called.
        if (!cameratools.cameramoving && !VARS.INVOPEN && VARS.BGOPEN == 0 && VARS.CLICKSACTIVE == 1 && UnityEngine.Physics.Raycast(ray, out hit))
        {
            clicked = hit.collider.name;
            checkClicks();
        }

    }

    /// <summary>
    /// Reads gemsgot after the count has already been raised, so a first gem shows "1 OF 20"; the
    /// 20 is written into the text, not read from anywhere. It plays the collect sound, and
    /// DESTROYGEM then plays a second sound.
    /// </summary>
    public virtual void GEMCOLLECTED()
    {
        UnityEngine.MonoBehaviour.print("GEM COLLECTED");
        UnityEngine.MonoBehaviour.print("GEMSGOT = " + VARS.gemsgot);
        SHOWTEXT.SHOWTEXTBAR("YOU HAVE COLLECTED A PRECIOUS GEM. YOU NOW HAVE " + VARS.gemsgot + " OF 20.", 4);
        SOUND.playCOLLECT();
    }

    /// <summary>
    /// Each level block pairs one ID with one object name. Level 1 holds IDs 1 to 3, level 2 holds
    /// 4, level 3 holds 5, level 4 holds 10 to 15, level 5 holds 6 to 9 and level 6 holds 16 to 20,
    /// so IDs do not follow level order. Every branch also needs CAMPOSITION to equal gemCAM and
    /// the gem's flag to be 0, so a second click on a taken gem changes nothing. Name comparison is
    /// case-sensitive: gems 1 to 4 use lowercase names and the rest uppercase, and scene objects
    /// must match exactly.
    /// </summary>
    public virtual void checkClicks()
    {
        if (VARS.LEVELNUM == 1)
        {
            // For example, an instance with ID 2 and gemCAM 3, clicked on a collider named "gem2"
            // while CAMPOSITION is 3 and gem2got is 0, sets gem2got to 1 and raises gemsgot from,
            // say, 4 to 5. It then stores "gem2got"=1 and "gemsgot"=5.
            if (ID == 1 && clicked == "gem1" && VARS.CAMPOSITION == gemCAM && VARS.gem1got == 0)
            {
                VARS.gem1got = 1;
                VARS.gemsgot = VARS.gemsgot + 1;
                // The flag and the running count are stored under separate keys and saved at once,
                // so progress persists even if the game quits right after the click.
                UnityEngine.PlayerPrefs.SetInt("gem1got", 1);
                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                UnityEngine.PlayerPrefs.Save();
                DESTROYGEM();
            }
            else
                if (ID == 2 && clicked == "gem2" && VARS.CAMPOSITION == gemCAM && VARS.gem2got == 0)
                {
                    VARS.gem2got = 1;
                    VARS.gemsgot = VARS.gemsgot + 1;
                    UnityEngine.PlayerPrefs.SetInt("gem2got", 1);
                    UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                    UnityEngine.PlayerPrefs.Save();
                    DESTROYGEM();
                }
                else
                    if (ID == 3 && clicked == "gem3" && VARS.CAMPOSITION == gemCAM && VARS.gem3got == 0)
                    {
                        VARS.gem3got = 1;
                        VARS.gemsgot = VARS.gemsgot + 1;
                        UnityEngine.PlayerPrefs.SetInt("gem3got", 1);
                        UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                        UnityEngine.PlayerPrefs.Save();
                        DESTROYGEM();
                    }

        }

        // Level 2 has a single gem, so all its tests sit in one condition.
        if (VARS.LEVELNUM == 2 && ID == 4 && clicked == "gem4" && VARS.CAMPOSITION == gemCAM && VARS.gem4got == 0)
        {
            VARS.gem4got = 1;
            VARS.gemsgot = VARS.gemsgot + 1;
            UnityEngine.PlayerPrefs.SetInt("gem4got", 1);
            UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
            UnityEngine.PlayerPrefs.Save();
            DESTROYGEM();
        }

        // Unlike gems 1 to 4, this object name is uppercase.
        if (VARS.LEVELNUM == 3 && ID == 5 && clicked == "GEM5" && VARS.CAMPOSITION == gemCAM && VARS.gem5got == 0)
        {
            VARS.gem5got = 1;
            VARS.gemsgot = VARS.gemsgot + 1;
            UnityEngine.PlayerPrefs.SetInt("gem5got", 1);
            UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
            UnityEngine.PlayerPrefs.Save();
            DESTROYGEM();
        }

        // Level 4 uses IDs 10 to 15 with names GEM10 to GEM15, tried in an else-if chain.
        if (VARS.LEVELNUM == 4)
        {
            if (ID == 10 && clicked == "GEM10" && VARS.CAMPOSITION == gemCAM && VARS.gem10got == 0)
            {
                VARS.gem10got = 1;
                VARS.gemsgot = VARS.gemsgot + 1;
                UnityEngine.PlayerPrefs.SetInt("gem10got", 1);
                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                UnityEngine.PlayerPrefs.Save();
                DESTROYGEM();
            }
            else
                if (ID == 11 && clicked == "GEM11" && VARS.CAMPOSITION == gemCAM && VARS.gem11got == 0)
                {
                    VARS.gem11got = 1;
                    VARS.gemsgot = VARS.gemsgot + 1;
                    UnityEngine.PlayerPrefs.SetInt("gem11got", 1);
                    UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                    UnityEngine.PlayerPrefs.Save();
                    DESTROYGEM();
                }
                else
                    if (ID == 12 && clicked == "GEM12" && VARS.CAMPOSITION == gemCAM && VARS.gem12got == 0)
                    {
                        VARS.gem12got = 1;
                        VARS.gemsgot = VARS.gemsgot + 1;
                        UnityEngine.PlayerPrefs.SetInt("gem12got", 1);
                        UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                        UnityEngine.PlayerPrefs.Save();
                        DESTROYGEM();
                    }
                    else
                        if (ID == 13 && clicked == "GEM13" && VARS.CAMPOSITION == gemCAM && VARS.gem13got == 0)
                        {
                            VARS.gem13got = 1;
                            VARS.gemsgot = VARS.gemsgot + 1;
                            UnityEngine.PlayerPrefs.SetInt("gem13got", 1);
                            UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                            UnityEngine.PlayerPrefs.Save();
                            DESTROYGEM();
                        }
                        else
                            if (ID == 14 && clicked == "GEM14" && VARS.CAMPOSITION == gemCAM && VARS.gem14got == 0)
                            {
                                VARS.gem14got = 1;
                                VARS.gemsgot = VARS.gemsgot + 1;
                                UnityEngine.PlayerPrefs.SetInt("gem14got", 1);
                                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                                UnityEngine.PlayerPrefs.Save();
                                DESTROYGEM();
                            }
                            else
                                if (ID == 15 && clicked == "GEM15" && VARS.CAMPOSITION == gemCAM && VARS.gem15got == 0)
                                {
                                    VARS.gem15got = 1;
                                    VARS.gemsgot = VARS.gemsgot + 1;
                                    UnityEngine.PlayerPrefs.SetInt("gem15got", 1);
                                    UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                                    UnityEngine.PlayerPrefs.Save();
                                    DESTROYGEM();
                                }

        }

        // Level 5 uses IDs 6 to 9 with names GEM6 to GEM9.
        if (VARS.LEVELNUM == 5)
        {
            if (ID == 6 && clicked == "GEM6" && VARS.CAMPOSITION == gemCAM && VARS.gem6got == 0)
            {
                VARS.gem6got = 1;
                VARS.gemsgot = VARS.gemsgot + 1;
                UnityEngine.PlayerPrefs.SetInt("gem6got", 1);
                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                UnityEngine.PlayerPrefs.Save();
                DESTROYGEM();
            }
            else
                if (ID == 7 && clicked == "GEM7" && VARS.CAMPOSITION == gemCAM && VARS.gem7got == 0)
                {
                    VARS.gem7got = 1;
                    VARS.gemsgot = VARS.gemsgot + 1;
                    UnityEngine.PlayerPrefs.SetInt("gem7got", 1);
                    UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                    UnityEngine.PlayerPrefs.Save();
                    DESTROYGEM();
                }
                else
                    if (ID == 8 && clicked == "GEM8" && VARS.CAMPOSITION == gemCAM && VARS.gem8got == 0)
                    {
                        VARS.gem8got = 1;
                        VARS.gemsgot = VARS.gemsgot + 1;
                        UnityEngine.PlayerPrefs.SetInt("gem8got", 1);
                        UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                        UnityEngine.PlayerPrefs.Save();
                        DESTROYGEM();
                    }
                    else
                        if (ID == 9 && clicked == "GEM9" && VARS.CAMPOSITION == gemCAM && VARS.gem9got == 0)
                        {
                            VARS.gem9got = 1;
                            VARS.gemsgot = VARS.gemsgot + 1;
                            UnityEngine.PlayerPrefs.SetInt("gem9got", 1);
                            UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                            UnityEngine.PlayerPrefs.Save();
                            DESTROYGEM();
                        }

        }

        // Here 16 and 17 form an else-if chain, while 18, 19 and 20 are separate ifs. Because an
        // instance has one ID, at most one branch can pass either way. The object's destruction is
        // deferred to the end of the frame, so later tests still run but fail on ID.
        if (VARS.LEVELNUM == 6)
        {
            if (ID == 16 && clicked == "GEM16" && VARS.CAMPOSITION == gemCAM && VARS.gem16got == 0)
            {
                VARS.gem16got = 1;
                VARS.gemsgot = VARS.gemsgot + 1;
                UnityEngine.PlayerPrefs.SetInt("gem16got", 1);
                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                UnityEngine.PlayerPrefs.Save();
                DESTROYGEM();
            }
            else
                if (ID == 17 && clicked == "GEM17" && VARS.CAMPOSITION == gemCAM && VARS.gem17got == 0)
                {
                    VARS.gem17got = 1;
                    VARS.gemsgot = VARS.gemsgot + 1;
                    UnityEngine.PlayerPrefs.SetInt("gem17got", 1);
                    UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                    UnityEngine.PlayerPrefs.Save();
                    DESTROYGEM();
                }

            if (ID == 18 && clicked == "GEM18" && VARS.CAMPOSITION == gemCAM && VARS.gem18got == 0)
            {
                VARS.gem18got = 1;
                VARS.gemsgot = VARS.gemsgot + 1;
                UnityEngine.PlayerPrefs.SetInt("gem18got", 1);
                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                UnityEngine.PlayerPrefs.Save();
                DESTROYGEM();
            }

            if (ID == 19 && clicked == "GEM19" && VARS.CAMPOSITION == gemCAM && VARS.gem19got == 0)
            {
                VARS.gem19got = 1;
                VARS.gemsgot = VARS.gemsgot + 1;
                UnityEngine.PlayerPrefs.SetInt("gem19got", 1);
                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                UnityEngine.PlayerPrefs.Save();
                DESTROYGEM();
            }

            if (ID == 20 && clicked == "GEM20" && VARS.CAMPOSITION == gemCAM && VARS.gem20got == 0)
            {
                VARS.gem20got = 1;
                VARS.gemsgot = VARS.gemsgot + 1;
                UnityEngine.PlayerPrefs.SetInt("gem20got", 1);
                UnityEngine.PlayerPrefs.SetInt("gemsgot", VARS.gemsgot);
                UnityEngine.PlayerPrefs.Save();
                DESTROYGEM();
            }

        }

    }

    /// <summary>
    /// Order matters: score first (50, without a popup), then the message that reads the new count,
    /// then the take sound, and last the destroy. Destroying the gameObject also removes this
    /// component, so the gem cannot be clicked again.
    /// </summary>
    public virtual void DESTROYGEM()
    {
        VARS.ADDSCORENOPOPUP(50);
        GEMCOLLECTED();
        SOUND.playTAKE();
        UnityEngine.Object.Destroy(gameObject);
    }

    /// <summary>
    /// Restores scene state from the flags, which may have been set in an earlier visit. It only
    /// deletes objects: it never changes the count, score or PlayerPrefs. GameObject.Find returns
    /// null when no active object has that name, so a gem that is already gone or absent from the
    /// scene is skipped. Every instance in the level runs this same check; a second pass finds
    /// nothing left to delete.
    /// </summary>
    public virtual void checkGEMS()
    {
        if (VARS.LEVELNUM == 1)
        {
            if (VARS.gem1got == 1 && UnityEngine.GameObject.Find("gem1") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("gem1"));
            if (VARS.gem2got == 1 && UnityEngine.GameObject.Find("gem2") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("gem2"));
            if (VARS.gem3got == 1 && UnityEngine.GameObject.Find("gem3") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("gem3"));
        }

        if (VARS.LEVELNUM == 2 && VARS.gem4got == 1 && UnityEngine.GameObject.Find("gem4") != null)
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("gem4"));
        if (VARS.LEVELNUM == 3 && VARS.gem5got == 1 && UnityEngine.GameObject.Find("GEM5") != null)
            UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM5"));
        if (VARS.LEVELNUM == 4)
        {
            if (VARS.gem10got == 1 && UnityEngine.GameObject.Find("GEM10") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM10"));
            if (VARS.gem11got == 1 && UnityEngine.GameObject.Find("GEM11") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM11"));
            if (VARS.gem12got == 1 && UnityEngine.GameObject.Find("GEM12") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM12"));
            if (VARS.gem13got == 1 && UnityEngine.GameObject.Find("GEM13") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM13"));
            if (VARS.gem14got == 1 && UnityEngine.GameObject.Find("GEM14") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM14"));
            if (VARS.gem15got == 1 && UnityEngine.GameObject.Find("GEM15") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM15"));
        }

        if (VARS.LEVELNUM == 5)
        {
            if (VARS.gem6got == 1 && UnityEngine.GameObject.Find("GEM6") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM6"));
            if (VARS.gem7got == 1 && UnityEngine.GameObject.Find("GEM7") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM7"));
            if (VARS.gem8got == 1 && UnityEngine.GameObject.Find("GEM8") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM8"));
            if (VARS.gem9got == 1 && UnityEngine.GameObject.Find("GEM9") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM9"));
        }

        if (VARS.LEVELNUM == 6)
        {
            if (VARS.gem16got == 1 && UnityEngine.GameObject.Find("GEM16") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM16"));
            if (VARS.gem17got == 1 && UnityEngine.GameObject.Find("GEM17") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM17"));
            if (VARS.gem18got == 1 && UnityEngine.GameObject.Find("GEM18") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM18"));
            if (VARS.gem19got == 1 && UnityEngine.GameObject.Find("GEM19") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM19"));
            if (VARS.gem20got == 1 && UnityEngine.GameObject.Find("GEM20") != null)
                UnityEngine.Object.Destroy(UnityEngine.GameObject.Find("GEM20"));
        }

    }

    /// <summary>
    /// All three shared components come from an object named ROOT and the text bar from MAINPANEL.
    /// If either is missing, Find returns null and GetComponent throws, leaving the fields null for
    /// later clicks.
    /// </summary>
    public virtual void Main()
    {
        VARS = (globalvars)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        cameratools = (cameramovetools)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(cameramovetools));
        SOUND = (audiomanager)UnityEngine.GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
        SHOWTEXT = (SHOWSOMETEXT)UnityEngine.GameObject.Find("MAINPANEL").GetComponent(typeof(SHOWSOMETEXT));
        overTEXTbox = UnityEngine.GameObject.Find("OVERTEXT");
        // Invoke looks the method up by its string name, so renaming checkGEMS without changing
        // this string silently stops the cleanup. The half-second delay runs it after this frame
        // rather than during setup.
        Invoke("checkGEMS", 0.5f);
    }

    /// <summary>
    /// Holds the level number, camera position, input gates, the per-gem flags and gemsgot that all
    /// instances read and write.
    /// </summary>
    private globalvars VARS;

    private cameramovetools cameratools;

    private audiomanager SOUND;

    private SHOWSOMETEXT SHOWTEXT;

    /// <summary>
    /// Set per instance. Only the values 1 to 20 appear in checkClicks; any other ID can never be
    /// collected.
    /// </summary>
    public int ID;

    /// <summary>
    /// The camera position at which this gem may be taken; clicks from any other position are
    /// ignored even when the ray hits the gem.
    /// </summary>
    public int gemCAM;

    private UnityEngine.GameObject overTEXTbox;

    /// <summary>
    /// Both are overwritten on every mouse-up and only read within that call.
    /// </summary>
    private UnityEngine.Ray ray;

    private UnityEngine.RaycastHit hit;

    private object overStuff;

    /// <summary>
    /// Name of the collider the last successful raycast hit; it is compared with the expected gem
    /// names in checkClicks.
    /// </summary>
    private string clicked;
}
