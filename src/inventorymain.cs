/*
 * Runs the inventory panel. It opens and closes the panel, refreshes the counters and collectible
 * icons from the shared globalvars component, turns slot clicks and hovers into an item code and
 * description, and toggles the mute state. Main must run before any other method, because it finds
 * VARS, the private SFX and the UI objects by name. Until Main runs, SFX is null. The current
 * selection is kept in VARS.itemACTIVE: opening the panel and CLICKX reset it to 1, and item
 * clicks set it before closing the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using Boo.Lang;
[System.Serializable]
public class inventorymain : MonoBehaviour
{
    /// <summary>
    /// Shared game state. Every counter, item code, description and mute flag read or written here
    /// lives on it.
    /// </summary>
    public globalvars VARS;
    public AudioListener CAMERAOBJECT;
    private audiomanager SFX;
    /// <summary>
    /// This is set on the first frame seen in full screen and is never cleared in this class, so
    /// Update records the height only once.
    /// </summary>
    public bool fullscreenchanged;
    public int screenHEIGHT;
    /// <summary>
    /// Every method that changes this also sets VARS.INVOPEN, except closetrue, which leaves VARS
    /// as it is.
    /// </summary>
    public bool inventoryopen;
    /// <summary>
    /// These in-progress flags block OPENINVENTORY and CLOSEINVENTORY. In this class they are only
    /// ever cleared, by opentrue and closetrue.
    /// </summary>
    public bool inventoryopening;
    public bool inventoryclosing;
    public GameObject inventoryPanel;
    public Text SCORETEXT;
    public Text noteTEXTCOUNTER;
    public Text gemTEXTCOUNTER;
    public Text toothTEXTCOUNTER;
    public Text diskTEXTCOUNTER;
    public Text piecesTEXTCOUNTER;
    public GameObject IPIECE1;
    public GameObject IPIECE2;
    public GameObject IPIECE3;
    public GameObject IPIECE4;
    public GameObject IPIECE5;
    public GameObject IPIECE6;
    public GameObject IPIECE7;
    public GameObject IPIECE8;
    public GameObject IPIECE9;
    /// <summary>
    /// Main points these at the IITEM5 to IITEM8 slot objects, and does so only when a matching
    /// HEADn object is found.
    /// </summary>
    public GameObject HEAD1;
    public GameObject HEAD2;
    public GameObject HEAD3;
    public GameObject HEAD4;
    public GameObject iButton;
    public Sprite muteoffImage;
    public Sprite muteonImage;

    public inventorymain()
    {
    }

    public virtual void Awake()
    {
        screenHEIGHT = Screen.height;
    }

    /// <summary>
    /// Each of the nine icons is shown when its got value is nonzero and hidden when it is zero, so
    /// a value of 2 still counts as collected.
    /// </summary>
    public virtual void DISPLAYPIECES()
    {
        if (VARS.piece1got == 0)
            IPIECE1.SetActive(false);
        else
            IPIECE1.SetActive(true);
        if (VARS.piece2got == 0)
            IPIECE2.SetActive(false);
        else
            IPIECE2.SetActive(true);
        if (VARS.piece3got == 0)
            IPIECE3.SetActive(false);
        else
            IPIECE3.SetActive(true);
        if (VARS.piece4got == 0)
            IPIECE4.SetActive(false);
        else
            IPIECE4.SetActive(true);
        if (VARS.piece5got == 0)
            IPIECE5.SetActive(false);
        else
            IPIECE5.SetActive(true);
        if (VARS.piece6got == 0)
            IPIECE6.SetActive(false);
        else
            IPIECE6.SetActive(true);
        if (VARS.piece7got == 0)
            IPIECE7.SetActive(false);
        else
            IPIECE7.SetActive(true);
        if (VARS.piece8got == 0)
            IPIECE8.SetActive(false);
        else
            IPIECE8.SetActive(true);
        if (VARS.piece9got == 0)
            IPIECE9.SetActive(false);
        else
            IPIECE9.SetActive(true);
    }

    /// <summary>
    /// Heads are only updated on level 5. On other levels their icons keep whatever active state
    /// they already had.
    /// </summary>
    public virtual void DISPLAYHEADS()
    {
        print("LEVELNUM = " + VARS.LEVELNUM);
        if (VARS.LEVELNUM == 5)
        {
            // A head shows only when it is held and not yet used: got 1 with used 0 shows it, and
            // got 1 with used 1 hides it. GameObject.Find returns active objects only, so nothing
            // changes unless an active object named HEADn exists, even though the object toggled
            // is the slot held in the field.
            if (VARS.head1got == 0 || VARS.head1used == 1)
            {
                if (GameObject.Find("HEAD1") != null)
                    HEAD1.SetActive(false);
            }
            else
            {
                if (GameObject.Find("HEAD1") != null)
                    HEAD1.SetActive(true);
            }
            if (VARS.head2got == 0 || VARS.head2used == 1)
            {
                if (GameObject.Find("HEAD2") != null)
                    HEAD2.SetActive(false);
            }
            else
            {
                if (GameObject.Find("HEAD2") != null)
                    HEAD2.SetActive(true);
            }
            if (VARS.head3got == 0 || VARS.head3used == 1)
            {
                if (GameObject.Find("HEAD3") != null)
                    HEAD3.SetActive(false);
            }
            else
            {
                if (GameObject.Find("HEAD3") != null)
                    HEAD3.SetActive(true);
            }
            if (VARS.head4got == 0 || VARS.head4used == 1)
            {
                if (GameObject.Find("HEAD4") != null)
                    HEAD4.SetActive(false);
            }
            else
            {
                if (GameObject.Find("HEAD4") != null)
                    HEAD4.SetActive(true);
            }
        }
    }

    public virtual void HIDEINVENTORY()
    {
        inventoryPanel.SetActive(false);
    }

    /// <summary>
    /// Completes an open by setting both open flags and clearing the opening flag.
    /// </summary>
    public virtual void opentrue()
    {
        inventoryopen = true;
        VARS.INVOPEN = true;
        inventoryopening = false;
    }

    public virtual void closetrue()
    {
        inventoryopen = false;
        inventoryclosing = false;
    }

    /// <summary>
    /// Writes counters against fixed totals, so 7 notes shows "7 of 12". Disks show a bare count
    /// with no total. It then refreshes the piece and head icons.
    /// </summary>
    public virtual void UPDATEINVTEXT()
    {
        SCORETEXT.text = VARS.SCORE.ToString();
        noteTEXTCOUNTER.text = VARS.notesgot + " of 12";
        gemTEXTCOUNTER.text = VARS.gemsgot + " of 20";
        toothTEXTCOUNTER.text = VARS.fangsgot + " of 20";
        diskTEXTCOUNTER.text = VARS.disksgot + "";
        piecesTEXTCOUNTER.text = VARS.piecesgot + " of 9";
        DISPLAYPIECES();
        DISPLAYHEADS();
    }

    /// <summary>
    /// The open sound plays only when an item code above 1 was selected; after that, selection,
    /// mode and description are reset.
    /// </summary>
    public virtual void CLICKX()
    {
        if (VARS.itemACTIVE > 1)
            SFX.playINVOPEN();
        VARS.itemACTIVE = 1;
        VARS.itemMODE = 1;
        VARS.DESCRIPTION = "";
    }

    public virtual void Update()
    {
        if (Screen.fullScreen == true && !fullscreenchanged)
        {
            fullscreenchanged = true;
            screenHEIGHT = Screen.height;
        }
    }

    public virtual void OPENINVENTORY()
    {
        // Does nothing while the panel is open or an open is in progress, so repeated clicks do
        // not replay the sound or restart the tween.
        if (!inventoryopen && !inventoryopening)
        {
            VARS.saveTIME();
            UPDATEINVTEXT();
            VARS.itemACTIVE = 1;
            VARS.itemMODE = 1;
            VARS.DESCRIPTION = "";
            SFX.playINVOPEN();
            VARS.itemACTIVE = 1;
            VARS.itemMODE = 1;
            VARS.DESCRIPTION = "";
            inventoryPanel.SetActive(true);
            // Turns the button to z -180 over half a second; CLOSEINVENTORY turns it back to 0.
            iTween.RotateTo(iButton, new Hash {
                {
                    "z",
                    -180
                },
                {
                    "time",
                    0.5f
                }
            });
            // CHECKIFMUTED changes the mute sprite only while inventoryopen is true, so this flag
            // must be set before that call.
            inventoryopen = true;
            VARS.INVOPEN = true;
            CHECKIFMUTED();
        }
    }

    public virtual void CLOSEINVENTORY()
    {
        // Unlike opening, closing leaves VARS.itemACTIVE alone, so an item chosen in ITEMCLICKED
        // stays selected after the panel closes.
        if (inventoryopen == true && !inventoryclosing)
        {
            VARS.saveTIME();
            VARS.itemMODE = 1;
            VARS.DESCRIPTION = "";
            SFX.playINVCLOSE();
            screenHEIGHT = Screen.height;
            inventoryPanel.SetActive(false);
            iTween.RotateTo(iButton, new Hash {
                {
                    "z",
                    0
                },
                {
                    "time",
                    0.5f
                }
            });
            inventoryopen = false;
            VARS.INVOPEN = false;
        }
    }

    public virtual void INVENTORYOPENCLOSE()
    {
        if (!inventoryopen)
        {
            OPENINVENTORY();
            Debug.Log("inventory button CLICKED OPEN");
        }
        else if (inventoryopen == true)
        {
            CLOSEINVENTORY();
            Debug.Log("inventory button CLICKED CLOSED");
        }
    }

    /// <summary>
    /// Maps a slot number to an item code and closes the panel. Slots 1 to 4 give codes 2 to 5,
    /// slots 5 to 8 give codes 7 to 10, and slot 20 gives code 6; for example, num 6 sets
    /// itemACTIVE to 8. Any other number does nothing.
    /// </summary>
    public virtual void ITEMCLICKED(int num)
    {
        if (num == 1)
        {
            VARS.itemACTIVE = 2;
            CLOSEINVENTORY();
            Debug.Log("KNIFE CLICKED INVENTORY CLOSED");
        }
        else if (num == 2)
        {
            VARS.itemACTIVE = 3;
            CLOSEINVENTORY();
            Debug.Log("AXE CLICKED INVENTORY CLOSED");
        }
        else if (num == 3)
        {
            VARS.itemACTIVE = 4;
            CLOSEINVENTORY();
            Debug.Log("LOCKPICK CLICKED INVENTORY CLOSED");
        }
        else if (num == 4)
        {
            VARS.itemACTIVE = 5;
            CLOSEINVENTORY();
            Debug.Log("ROPE HOOK CLICKED INVENTORY CLOSED");
        }
        else if (num == 5)
        {
            VARS.itemACTIVE = 7;
            CLOSEINVENTORY();
            Debug.Log("HEAD 1 CLICKED INVENTORY CLOSED");
        }
        else if (num == 6)
        {
            VARS.itemACTIVE = 8;
            CLOSEINVENTORY();
            Debug.Log("HEAD 2 CLICKED INVENTORY CLOSED");
        }
        else if (num == 7)
        {
            VARS.itemACTIVE = 9;
            CLOSEINVENTORY();
            Debug.Log("HEAD 3 CLICKED INVENTORY CLOSED");
        }
        else if (num == 8)
        {
            VARS.itemACTIVE = 10;
            CLOSEINVENTORY();
            Debug.Log("HEAD 4 CLICKED INVENTORY CLOSED");
        }
        else if (num == 17)
        {
            // A note click shows the latest note through VARS and keeps the panel open.
            Debug.Log("NOTE CLICKED");
            VARS.NOTENAV = 1;
            VARS.SHOWNOTE(VARS.LASTNOTEGOT);
            SFX.playTAKE();
        }
        else if (num == 20)
        {
            // The disk key is selected only when at least one disk is held. Otherwise only the
            // description changes and the panel stays open, though the log line below still runs.
            if (VARS.disksgot > 0)
            {
                VARS.itemACTIVE = 6;
                CLOSEINVENTORY();
            }
            else
            {
                VARS.DESCRIPTION = "NO KEYS COLLECTED.";
            }
            Debug.Log("DISK KEY CLICKED INVENTORY CLOSED");
        }
    }

    /// <summary>
    /// Hover text uses the same slot numbers as ITEMCLICKED. Slots 18 and 19 have text but no click
    /// action, and any number not listed leaves the description unchanged.
    /// </summary>
    public virtual void OVERCODE(int num)
    {
        if (num == 1)
            VARS.DESCRIPTION = "Knife - Very sharp & deadly.";
        else if (num == 2)
            VARS.DESCRIPTION = "Ice axe - Useful for many things.";
        else if (num == 3)
            VARS.DESCRIPTION = "Lockpicks - Unlock various mechanisms.";
        else if (num == 4)
            VARS.DESCRIPTION = "Rope & grappling hook.";
        else if (num == 5)
            VARS.DESCRIPTION = "A severed head.";
        else if (num == 6)
            VARS.DESCRIPTION = "A severed head.";
        else if (num == 7)
            VARS.DESCRIPTION = "A severed head.";
        else if (num == 8)
            VARS.DESCRIPTION = "A severed head.";
        else if (num == 17)
            VARS.DESCRIPTION = "Click to view notes collected.";
        else if (num == 18)
            VARS.DESCRIPTION = "Precious gems collected.";
        else if (num == 19)
            VARS.DESCRIPTION = "Snake fangs collected.";
        else if (num == 20)
            VARS.DESCRIPTION = "Key disks - Use to unlock things?";
    }

    public virtual void OVERCLEAR()
    {
        VARS.DESCRIPTION = "";
    }

    /// <summary>
    /// Flips VARS.muted between 0 and 1, sets the global listener volume to match, stores the new
    /// value with saveMUTED and swaps the button sprite. Any other muted value changes nothing.
    /// </summary>
    public virtual void MUTEONOFF()
    {
        if (VARS.muted == 1)
        {
            AudioListener.volume = 1;
            VARS.saveMUTED(0);
            ((Image)GameObject.Find("muteBUTTON").GetComponent(typeof(Image))).sprite = muteoffImage;
            print("MUTED = " + VARS.muted);
        }
        else if (VARS.muted == 0)
        {
            AudioListener.volume = 0;
            VARS.saveMUTED(1);
            ((Image)GameObject.Find("muteBUTTON").GetComponent(typeof(Image))).sprite = muteonImage;
            print("MUTED = " + VARS.muted);
        }
    }

    /// <summary>
    /// Applies the stored mute value to AudioListener.volume. The sprite is changed only while the
    /// inventory is open.
    /// </summary>
    public virtual void CHECKIFMUTED()
    {
        if (VARS.muted == 0)
        {
            AudioListener.volume = 1;
            print("MUTED = " + VARS.muted);
            if (inventoryopen == true)
                ((Image)GameObject.Find("muteBUTTON").GetComponent(typeof(Image))).sprite = muteoffImage;
        }
        else if (VARS.muted == 1)
        {
            AudioListener.volume = 0;
            print("MUTED = " + VARS.muted);
            if (inventoryopen == true)
                ((Image)GameObject.Find("muteBUTTON").GetComponent(typeof(Image))).sprite = muteonImage;
        }
    }

    /// <summary>
    /// GameObject.Find skips inactive objects, so every object named here must be active when this
    /// runs.
    /// </summary>
    public virtual void Main()
    {
        VARS = (globalvars)GameObject.Find("ROOT").GetComponent(typeof(globalvars));
        CAMERAOBJECT = (AudioListener)GameObject.Find("Main Camera").GetComponent(typeof(AudioListener));
        SFX = (audiomanager)GameObject.Find("ROOT").GetComponent(typeof(audiomanager));
        inventoryPanel = GameObject.Find("inventoryPANEL");
        SCORETEXT = (Text)GameObject.Find("SCORETEXT").GetComponent(typeof(Text));
        noteTEXTCOUNTER = (Text)GameObject.Find("noteCOUNTER").GetComponent(typeof(Text));
        gemTEXTCOUNTER = (Text)GameObject.Find("gemCOUNTER").GetComponent(typeof(Text));
        toothTEXTCOUNTER = (Text)GameObject.Find("toothCOUNTER").GetComponent(typeof(Text));
        diskTEXTCOUNTER = (Text)GameObject.Find("diskCOUNTER").GetComponent(typeof(Text));
        piecesTEXTCOUNTER = (Text)GameObject.Find("stonecounter").GetComponent(typeof(Text));
        IPIECE1 = GameObject.Find("IPIECE1");
        IPIECE2 = GameObject.Find("IPIECE2");
        IPIECE3 = GameObject.Find("IPIECE3");
        IPIECE4 = GameObject.Find("IPIECE4");
        IPIECE5 = GameObject.Find("IPIECE5");
        IPIECE6 = GameObject.Find("IPIECE6");
        IPIECE7 = GameObject.Find("IPIECE7");
        IPIECE8 = GameObject.Find("IPIECE8");
        IPIECE9 = GameObject.Find("IPIECE9");
        if (GameObject.Find("HEAD1") != null)
            HEAD1 = GameObject.Find("IITEM5");
        if (GameObject.Find("HEAD2") != null)
            HEAD2 = GameObject.Find("IITEM6");
        if (GameObject.Find("HEAD3") != null)
            HEAD3 = GameObject.Find("IITEM7");
        if (GameObject.Find("HEAD4") != null)
            HEAD4 = GameObject.Find("IITEM8");
        // The panel is hidden a tenth of a second after the lookups above have already found its
        // objects while it was still active.
        Invoke("HIDEINVENTORY", 0.1f);
        screenHEIGHT = Screen.height;
        iButton = GameObject.Find("iBUTTON");
        // When this delayed call runs, inventoryopen is normally still false, so it sets the
        // volume but not the sprite.
        Invoke("CHECKIFMUTED", 0.1f);
    }
}
