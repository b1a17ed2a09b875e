/*
 * Keeps the description label on the mouse each frame and shows globalvars.DESCRIPTION in it, with
 * TEXTON and TEXTOFF toggling the label. Main must run first to find globalvars and the label.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

[Serializable]
public class mousefollow : MonoBehaviour
{
    public globalvars global;

    public Text OVERTEXT;

    public GameObject OVERTEXTOBJECT;

    public virtual void Update()
    {
        OVERTEXT.rectTransform.anchoredPosition = Input.mousePosition;
        Vector2 textPosition = OVERTEXT.rectTransform.anchoredPosition;
        // x is moved to a centre origin, while y stays in raw screen pixels plus 30.
        textPosition.x = OVERTEXT.rectTransform.anchoredPosition.x - Screen.width / 2;
        OVERTEXT.rectTransform.anchoredPosition = textPosition;
        textPosition = OVERTEXT.rectTransform.anchoredPosition;
        textPosition.y = OVERTEXT.rectTransform.anchoredPosition.y + 30;
        OVERTEXT.rectTransform.anchoredPosition = textPosition;
        OVERTEXT.text = global.DESCRIPTION;
    }

    public virtual void TEXTON()
    {
        OVERTEXTOBJECT.SetActive(true);
    }

    public virtual void TEXTOFF()
    {
        OVERTEXTOBJECT.SetActive(false);
    }

    public virtual void Main()
    {
        global = (globalvars)GameObject.Find("ROOT").GetComponent(typeof (globalvars));
        OVERTEXT = (Text)GameObject.Find("OVERTEXT").GetComponent(typeof (Text));
        OVERTEXTOBJECT = GameObject.Find("OVERTEXT");
    }
}
