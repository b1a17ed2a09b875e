/*
 * Runs the intro screen. Main bounces the LOGO object in, schedules the title scene, hides the
 * system cursor and finds the POINTER image. Update then opens an external page on the first left
 * click and moves that image to follow the mouse every frame.
 */
using UnityEngine;
using UnityEngine.UI;
[System.Serializable]
public class controlINTROSOLDARIO : MonoBehaviour
{
	public bool clicked;
	public GameObject logoUI;
	public Image pointer;
	public float offsetY;
	public float offsetX;
	public Vector3 mousePos;
	public float mousex;
	public float mousey;

	public virtual void MOVETONEXTSCENE()
	{
		UnityEngine.MonoBehaviour.print("MOVE ON NOW");
		Application.LoadLevel("title");
	}
	public virtual  void Update()
	{
		if(Input.GetMouseButtonDown(0) && clicked == false)
		{
			print("CLICKED");
			// The flag stops later clicks from opening the page again.
			clicked = true;
			Application.OpenURL("https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en_GB");
		}
		MOUSESTUFF();
	}
	public virtual  void MOUSESTUFF()
	{
		mousePos = Input.mousePosition;
		// Screen.width / 2 is integer division. The result is an offset from screen centre: a
		// mouse x of 700 on a 1080-wide screen gives 160.
		mousex = mousePos.x - Screen.width / 2;
		mousey = mousePos.y - Screen.height / 2;
		Vector2 position = pointer.rectTransform.anchoredPosition;
		position.x = mousex;
		pointer.rectTransform.anchoredPosition = position;
		position = pointer.rectTransform.anchoredPosition;
		// offsetY is 60 after Main, so the pointer sits 60 units above the mouse.
		position.y = mousey + offsetY;
		pointer.rectTransform.anchoredPosition = position;
	}
	public virtual  void Main()
	{
		logoUI = GameObject.Find("LOGO");
		iTween.MoveTo(logoUI, iTween.Hash("z", 2.1f, "islocal", true, "delay", 0, "time", 1, "easetype", "easeOutBounce"));
		// Invoke finds the method by its name string, so renaming MOVETONEXTSCENE silently breaks
		// the scene change.
		Invoke("MOVETONEXTSCENE", 4);
		Cursor.visible = false;
		pointer = (Image)GameObject.Find("POINTER").GetComponent(typeof(Image));
		offsetY = 0;
		offsetX = 0;
		Debug.Log("ANDROID SETTINGS");
		// This overrides the 0 set just above.
		offsetY = 60;
	}
}
