// A level's scenery: the ambient movers, spinners and scrollers, and a hidden object that a click
// collects (COLLECTHO), that sit in a scene and do their work with no script looking them up, set
// as the Inspector would.
using UnityEngine;

public static partial class Scenes
{
	internal static void Scenery()
	{
		var chains = Obj("CHAINS", null, -6, 4, 12).AddComponent<pingpong>();
		chains.Z = true;
		chains.distance = 0.05f;
		chains.timetomove = 2;
		var rock = Obj("FLOATINGROCK", null, 6, 2, 12).AddComponent<pingpongmove>();
		rock.Y = true;
		rock.distance = 0.5f;
		rock.timetomove = 3;
		Obj("SKULLSPIN", null, 0, 3, 14).AddComponent<rotaterandom>();
		var fog = Obj("FOG", null, 0, 0.2f, 8);
		fog.AddComponent<Renderer>();
		fog.AddComponent<scrolluvs>();
		var water = Obj("WATER", null, 0, -1, 16);
		water.AddComponent<Renderer>();
		water.AddComponent<scrolluvsbasic>();
		var weed = Obj("WEED", null, -3, 0, 9);
		weed.AddComponent<Animation>();
		var sway = weed.AddComponent<animstartrandom>();
		sway.animationName = "sway";
		sway.animationSpeed = 1;
		sway.randomDelay = 2;
		sway.randomRange1 = 0;
		sway.randomRange2 = 3;
		Obj("LIGHTCONTROL").AddComponent<spotlightcontroller>().Spotlight = Obj("SPOTLIGHT", null, 0, 6, 0);
		Obj("BLOODSPLAT", null, 2, 0, 6).AddComponent<e>();
		var slab = Hit("STONESLAB", null, -2, 0, 7).AddComponent<moveobject>();
		slab.X = true;
		slab.distance = 2;
		slab.timetomove = 1;
		slab.CAM = 1;
		Hit("HIDDENOBJECT", null, 3, 0, 8).AddComponent<COLLECTHO>();
	}
}
