// The scenes in build order and the Resources prefabs, each built in code in the plainest form that
// lets its scripts run: the objects that the scripts look up by name or compare a click or hover
// against, with the components that they fetch and the values the Inspector would have set. A scene
// is built by the method named after it (level1, level2 …); every AudioClip, Sprite and Texture field
// left empty gets a blank placeholder named after the field.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static partial class Scenes
{
	public static readonly List<string> Names = new List<string>
		{ "intro-soldario", "title", "level1", "level2", "level3", "level4", "level5", "level6", "level7", "level8" };

	public static void Register()
	{
		foreach (var name in Names)
		{
			var build = typeof(Scenes).GetMethod(name.Replace("-", "_"), BindingFlags.Static | BindingFlags.NonPublic);
			Engine.AddScene(name, build == null ? null : () =>
			{
				build.Invoke(null, null);
				Placeholders(Engine.Objects());
			});
		}
		Engine.AddPrefab("CREDITS", Popup("CREDITS"));
		var howtoplay = Popup("HOWTOPLAY");
		Hit("RESET", howtoplay).AddComponent<titleresetvars>();
		Engine.AddPrefab("HOWTOPLAY", howtoplay);
		var quit = Popup("QUIT");
		Hit("QUITYES", quit).AddComponent<quittomenu>();
		Engine.AddPrefab("QUIT", quit);
		Engine.AddPrefab("PAUSE", Popup("PAUSE"));
	}

	/// <summary>A popup: a heading with its name and a close button that carries closeme.</summary>
	static GameObject Popup(string name)
	{
		var root = Obj(name);
		Label(name + "HEADING", root, name);
		Hit("CLOSE", root).AddComponent<closeme>();
		return Prefab(root);
	}

	/// <summary>Takes the object out of the scene: a prefab that a field or Resources hands out.</summary>
	internal static GameObject Prefab(GameObject root)
	{
		Placeholders(Engine.Tree(root));
		return Engine.MakeAsset(root);
	}

	/// <summary>Gives each empty AudioClip, Sprite and Texture field a blank placeholder named after the field.</summary>
	static void Placeholders(IEnumerable<GameObject> objects)
	{
		foreach (var c in objects.SelectMany(g => g.GetComponents<Component>()).OfType<MonoBehaviour>())
			foreach (var f in c.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
				if (f.GetValue(c) == null && (f.FieldType == typeof(AudioClip) || f.FieldType == typeof(Sprite) || typeof(Texture).IsAssignableFrom(f.FieldType)))
				{
					var blank = (UnityEngine.Object)Activator.CreateInstance(f.FieldType);
					blank.name = f.Name;
					f.SetValue(c, blank);
				}
	}

	/// <summary>An object under parent, at a local position.</summary>
	internal static GameObject Obj(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = new GameObject(name);
		if (parent != null) g.transform.SetParent(parent.transform, false);
		g.transform.localPosition = new Vector3(x, y, z);
		return g;
	}

	/// <summary>An object with a Collider, which the pointer can click or hover.</summary>
	internal static GameObject Hit(string name, GameObject parent = null, float x = 0, float y = 0, float z = 0)
	{
		var g = Obj(name, parent, x, y, z);
		g.AddComponent<Collider>();
		return g;
	}

	internal static Text Label(string name, GameObject parent = null, string text = "")
	{
		var t = Obj(name, parent).AddComponent<Text>();
		t.text = text;
		return t;
	}

	internal static Image Picture(string name, GameObject parent = null) => Obj(name, parent).AddComponent<Image>();

	/// <summary>The Main Camera, tagged MainCamera, with its listener.</summary>
	internal static GameObject MainCamera()
	{
		var g = Obj("Main Camera");
		g.tag = "MainCamera";
		g.AddComponent<Camera>();
		g.AddComponent<AudioListener>();
		return g;
	}

	static void intro_soldario()
	{
		MainCamera();
		var intro = Obj("INTRO");
		intro.AddComponent<controlINTROSOLDARIO>();
		intro.AddComponent<introstuff>();
		Hit("LOGO", null, 0, 0, 0);
		Picture("POINTER");
	}

	static void title()
	{
		MainCamera();
		var control = Obj("TITLECONTROL");
		control.AddComponent<globalvars>();
		control.AddComponent<controlTITLE>();
		Label("OVERTEXT");
		Picture("POINTER");
		Hit("muteBUTTON", null, 5, -3, 0).AddComponent<Image>();
		Obj("PUBLISHERLINK", null, -5, -3, 0).AddComponent<CLICKSOLDARIOLINK>();
	}
}
