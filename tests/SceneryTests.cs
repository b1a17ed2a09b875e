using UnityEngine;
using Xunit;
using static Play;

public class SceneryTests
{
	public SceneryTests() => NewSave();

	[Fact]
	public void The_scene_scripts_move_turn_scroll_and_go_as_their_code_says()
	{
		var output = Run("level1", "wait 1", "show CHAINS", "show FLOATINGROCK", "show STONESLAB", "click STONESLAB", "wait 1.2",
			"show STONESLAB", "press ROOT CLICKANYWHERE", "press BLOODSPLAT removeME 2", "click STONESLAB",
			"wait 3", "show BLOODSPLAT", "wait 8", "show CHAINS", "show FLOATINGROCK", "show STONESLAB", "show FPSTEXT");
		Assert.Equal(2, Count(output, "SHOW STONESLAB active=true position=(-2, 0, 7)"));
		Assert.Contains("SHOW STONESLAB active=true position=(0, 0, 7)", output);
		Assert.Equal(2, Count(output, "SHOW FLOATINGROCK active=true position=(6, 1."));
		Assert.Equal(2, Count(output, "SHOW CHAINS active=true position=(-6, 4, 12) rotation=(0, 0, 3"));
		Assert.DoesNotContain("SHOW CHAINS active=true position=(-6, 4, 12) rotation=(0, 0, 0)", output);
		Assert.Contains("SHOW FPSTEXT active=true position=(0, 0, 0) rotation=(0, 0, 0) scale=(1, 1, 1) anchored=(0, 0) text=\n", output);
		Assert.Contains("no object BLOODSPLAT", output);
		Assert.Null(Find("MONOSMOKE1(Clone)"));
		Assert.InRange(Find("FOG").GetComponent<Renderer>().material.mainTextureOffset.y, 0.5f, 0.9f);
		Assert.InRange(Find("WATER").GetComponent<Renderer>().material.mainTextureOffset.x, 0.5f, 0.9f);
		Assert.NotEqual(Quaternion.identity, Find("SKULLSPIN").transform.rotation);
		Assert.Equal(1, Find("WEED").GetComponent<Animation>()["sway"].speed);
		Assert.InRange(Find("SPOTLIGHT").transform.eulerAngles.x, 10, 80);
	}
}
