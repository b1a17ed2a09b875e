using UnityEngine;
using Xunit;
using static Play;

public class SceneryTests
{
	public SceneryTests() => NewSave();

	[Fact]
	public void The_scene_scripts_move_turn_scroll_and_go_as_their_code_says()
	{
		var output = Run("level1", "show WEED", "wait 1", "show CHAINS", "show FLOATINGROCK", "show STONESLAB", "click STONESLAB", "wait 1.2",
			"show STONESLAB", "click HIDDENOBJECT", "show OVERTEXT", "press ROOT CLICKANYWHERE", "press BLOODSPLAT removeME 2", "click STONESLAB",
			"wait 3", "show BLOODSPLAT", "show MONOSMOKE1(Clone)", "wait 8", "show MONOSMOKE1(Clone)", "show CHAINS", "show FLOATINGROCK", "show STONESLAB", "show WEED");
		Assert.Equal(2, Count(output, "SHOW STONESLAB active=true position=(-2, 0, 7)"));
		Assert.Contains("SHOW STONESLAB active=true position=(0, 0, 7)", output);
		Assert.Equal(2, Count(output, "SHOW FLOATINGROCK active=true position=(6, 1."));
		Assert.Equal(2, Count(output, "SHOW CHAINS active=true position=(-6, 4, 12) rotation=(0, 0, 3"));
		Assert.DoesNotContain("SHOW CHAINS active=true position=(-6, 4, 12) rotation=(0, 0, 0)", output);
		Assert.Contains("no object BLOODSPLAT", output);
		// The monoliths' smoke lasts its duration plus its particles' lifetime, 10 s.
		Assert.Contains("SHOW MONOSMOKE1(Clone) active=true", output);
		Assert.Contains("no object MONOSMOKE1(Clone)", output);
		// The hidden object goes at a click, with its text in the caption.
		Assert.Contains("text=the intention is that 'itemMODE' will be used for hidden objects", output);
		Assert.Null(Find("HIDDENOBJECT"));
		Assert.InRange(Find("FOG").GetComponent<Renderer>().material.mainTextureOffset.y, 0.5f, 0.9f);
		Assert.InRange(Find("WATER").GetComponent<Renderer>().material.mainTextureOffset.x, 0.5f, 0.9f);
		Assert.NotEqual(Quaternion.identity, Find("SKULLSPIN").transform.rotation);
		// The weed holds its pose at a random start until its random delay (up to 2 s) has passed.
		Assert.Matches("SHOW WEED .* animation=sway speed=0 time=[012]\n", output.Replace("\r", ""));
		Assert.Matches("SHOW WEED .* animation=sway speed=1 time=[012]\n", output.Replace("\r", ""));
		Assert.InRange(Find("SPOTLIGHT").transform.eulerAngles.x, 10, 80);

		// globalvars.Main turns the frame counter off; on, with TESTING, it shows the rate every half second.
		var vars = Find("ROOT").GetComponent<globalvars>();
		vars.FPSON = vars.TESTING = 1;
		for (int i = 0; i < 20; i++) Engine.Frame();
		Assert.Equal("30.00", Find("FPSTEXT").GetComponent<UnityEngine.UI.Text>().text);
	}
}
