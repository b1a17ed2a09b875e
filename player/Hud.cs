// The level HUD that every level scene shares: ROOT with the shared scripts, the Main Camera, the
// message and note panel, the text bar, the hover caption and pointer, the timer, the inventory,
// the lock-pick panel, the backdrop that every level's hover check clears the text on (HITQUAD),
// the turn and back buttons and the EventSystem. UI buttons are pressed with
// `press OBJECT METHOD`: ROOT for globalvars (CLICKANYWHERE, NOTELEFT, NOTERIGHT, SHOWQUIT …) and
// INVENTORY for inventorymain (INVENTORYOPENCLOSE, ITEMCLICKED n, CLICKX, MUTEONOFF).
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static partial class Scenes
{
	/// <summary>Builds the HUD and returns ROOT, where the level's controller may go too.</summary>
	internal static GameObject Hud()
	{
		var root = Obj("ROOT");
		root.AddComponent<globalvars>();
		root.AddComponent<cameramovetools>().cameramoving = false;
		var sound = root.AddComponent<audiomanager>();
		root.AddComponent<AudioSource>();
		sound.ATTACKCHANNEL = Obj("ATTACKCHANNEL", root).AddComponent<AudioSource>();
		sound.SFXCHANNEL = Obj("SFXCHANNEL", root).AddComponent<AudioSource>();
		sound.MUSICCHANNEL = Obj("MUSICCHANNEL", root).AddComponent<AudioSource>();
		root.AddComponent<lockpickstuff>();
		MainCamera().transform.position = new Vector3(0, 1.7f, 0);

		var panel = Obj("MAINPANEL");
		var display = Label("DISPLAYTEXT");
		display.gameObject.tag = "texttag";
		panel.AddComponent<SHOWSOMETEXT>().DISPLAYTEXT = Prefab(display.gameObject).GetComponent<Text>();
		Label("TEXTBARTEXT", Obj("TEXTBAR", panel));
		var note = Obj("NOTE");
		Label("TEXTTEXT", note);
		Obj("NAV", note);
		Label("OVERTEXT");
		Picture("POINTER").gameObject.AddComponent<mainpointer>();
		Label("TIMERTEXT").gameObject.AddComponent<timerScript>();
		Label("FPSTEXT").gameObject.AddComponent<FPScounter>();

		var inventory = Obj("INVENTORY");
		inventory.AddComponent<inventorymain>();
		Picture("iBUTTON", inventory);
		var items = Obj("inventoryPANEL", inventory);
		foreach (var counter in new[] { "SCORETEXT", "noteCOUNTER", "gemCOUNTER", "toothCOUNTER", "diskCOUNTER", "stonecounter" })
			Label(counter, items);
		for (int i = 1; i <= 9; i++) Picture("IPIECE" + i, items);
		for (int i = 5; i <= 8; i++) Picture("IITEM" + i, items);
		Picture("muteBUTTON", items);

		var lockpick = Obj("LOCKPICKUI");
		Picture("pickbar", lockpick);
		Picture("movingbar", lockpick);
		Label("lockpickedtext", lockpick);

		Hit("HITQUAD", null, 0, 0, 100);
		Hit("BACK", null, 0, -5, 0);
		Hit("LEFT", null, -9, 0, 0);
		Hit("RIGHT", null, 9, 0, 0);
		Obj("EventSystem").AddComponent<EventSystem>();
		return root;
	}

	/// <summary>Camera spots: named targets at distinct places, as the level's camera moves need.</summary>
	internal static void Spots(params string[] names)
	{
		for (int i = 0; i < names.Length; i++) Obj(names[i], null, 20 * (i + 1), 1.7f, 10);
	}
}
