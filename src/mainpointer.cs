/*
 * Moves an on-screen pointer image with the mouse each frame, picks its sprite from the item state
 * in globalvars, and places a description label beside it showing globalvars.DESCRIPTION. Main
 * looks up globalvars, the label and the POINTER image by name and must run before Update, which
 * reads them; TEXTON and TEXTOFF only toggle the label's visibility.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class mainpointer : MonoBehaviour
{
    private globalvars global;

    public Text OVERTEXT;

    public GameObject OVERTEXTOBJECT;

    public float offsetY;

    public float offsetX;

    public Image pointer;

    /// <summary>
    /// The sprite fields are not assigned in this class, so they must be set on the component
    /// before Update picks among them.
    /// </summary>
    public Sprite cursorImage1;

    public Sprite cursorImage2;

    public Sprite cursorImage3;

    public Sprite cursorImage4;

    public Sprite cursorImage5;

    public Sprite cursorImage6hand;

    public Sprite cursorImage6;

    public Sprite cursorImage7;

    public Sprite cursorImage8;

    public Sprite cursorImage9;

    public Sprite cursorImage10;

    public Sprite cursorImage11;

    public Image cursorImage;

    public Vector3 mousePos;

    public float mousex;

    public float mousey;

    public virtual void TEXTON()
    {
        OVERTEXTOBJECT.SetActive(true);
    }

    public virtual void TEXTOFF()
    {
        OVERTEXTOBJECT.SetActive(false);
    }

    public virtual void Start()
    {
    }

    public virtual void Update()
    {
        // Mouse coordinates are shifted to a centre origin: on a 1920 by 1080 screen, a mouse at
        // (1500, 200) puts the pointer at (540, -340). Screen sizes are ints, so the halves round
        // down.
        mousePos = Input.mousePosition;
        mousex = mousePos.x - Screen.width / 2;
        mousey = mousePos.y - Screen.height / 2;
        Vector2 pointerPosition = pointer.rectTransform.anchoredPosition;
        pointerPosition.x = mousex;
        pointer.rectTransform.anchoredPosition = pointerPosition;
        pointerPosition = pointer.rectTransform.anchoredPosition;
        pointerPosition.y = mousey;
        pointer.rectTransform.anchoredPosition = pointerPosition;
        // itemACTIVE 1 chooses by itemMODE 1 to 6, itemACTIVE 2 to 6 map to sprites 6 to 10, and 7
        // to 10 share sprite 11; any other value keeps the current sprite.
        if (global.itemACTIVE == 1)
        {
            if (global.itemMODE == 1)
            {
                cursorImage.sprite = cursorImage1;
            }
            else if (global.itemMODE == 2)
            {
                cursorImage.sprite = cursorImage2;
            }
            else if (global.itemMODE == 3)
            {
                cursorImage.sprite = cursorImage3;
            }
            else if (global.itemMODE == 4)
            {
                cursorImage.sprite = cursorImage4;
            }
            else if (global.itemMODE == 5)
            {
                cursorImage.sprite = cursorImage5;
            }
            else if (global.itemMODE == 6)
            {
                cursorImage.sprite = cursorImage6hand;
            }
        }
        else if (global.itemACTIVE == 2)
        {
            cursorImage.sprite = cursorImage6;
        }
        else if (global.itemACTIVE == 3)
        {
            cursorImage.sprite = cursorImage7;
        }
        else if (global.itemACTIVE == 4)
        {
            cursorImage.sprite = cursorImage8;
        }
        else if (global.itemACTIVE == 5)
        {
            cursorImage.sprite = cursorImage9;
        }
        else if (global.itemACTIVE == 6)
        {
            cursorImage.sprite = cursorImage10;
        }
        else if (global.itemACTIVE == 7)
        {
            cursorImage.sprite = cursorImage11;
        }
        else if (global.itemACTIVE == 8)
        {
            cursorImage.sprite = cursorImage11;
        }
        else if (global.itemACTIVE == 9)
        {
            cursorImage.sprite = cursorImage11;
        }
        else if (global.itemACTIVE == 10)
        {
            cursorImage.sprite = cursorImage11;
        }

        // Near either side the label is pushed toward the centre: on a 1920 wide screen, mousex
        // beyond 480 in either direction sets offsetX to 240 with the same sign.
        if (mousex > Screen.width / 4)
        {
            offsetX = Screen.width / 8;
        }
        else if (mousex < -(Screen.width / 4))
        {
            offsetX = -(Screen.width / 8);
        }
        else
        {
            offsetX = 0;
        }

        OVERTEXT.rectTransform.anchoredPosition = Input.mousePosition;
        Vector2 textPosition = OVERTEXT.rectTransform.anchoredPosition;
        // Continuing that example, the label x is 1500 minus (960 + 240) = 300, left of the
        // pointer at 540. Only x is moved to a centre origin; y stays in raw screen pixels raised
        // by offsetY + 10, which is 70 after Main.
        textPosition.x = OVERTEXT.rectTransform.anchoredPosition.x - (Screen.width / 2 + offsetX);
        OVERTEXT.rectTransform.anchoredPosition = textPosition;
        textPosition = OVERTEXT.rectTransform.anchoredPosition;
        textPosition.y = OVERTEXT.rectTransform.anchoredPosition.y + (offsetY + 10);
        OVERTEXT.rectTransform.anchoredPosition = textPosition;
        OVERTEXT.text = global.DESCRIPTION;
    }

    public virtual void Main()
    {
        global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof (globalvars));
        OVERTEXT = (Text)GameObject.Find("OVERTEXT").GetComponent(typeof (Text));
        OVERTEXTOBJECT = GameObject.Find("OVERTEXT");
        offsetY = 0;
        offsetX = 0;
        Debug.Log("ANDROID SETTINGS");
        offsetY = 60;
        pointer = (Image)GameObject.Find("POINTER").GetComponent(typeof (Image));
        // pointer and cursorImage end up as the same Image on POINTER, so positioning and sprite
        // changes act on one object.
        cursorImage = GameObject.Find("POINTER").GetComponent<Image>();
        cursorImage.sprite = cursorImage1;
    }
}
