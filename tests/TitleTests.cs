/*
 * Runs the intro and title scenes. The facts cover the logo intro and its link, the start button's
 * choice of level, mute, popups, reset, outbound links, first-launch defaults, and pause and quit.
 * Every fact starts from a fresh save, and some replace it with NewSave partway through to try
 * other saved states. Facts read the output, the objects, AudioListener.volume and the saved
 * fields.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class TitleTests
{
	public TitleTests() => NewSave();

	[Fact]
	public void Intro_tweens_the_logo_opens_the_studio_page_once_and_loads_the_title_after_4_seconds()
	{
		// The last two shows come 3.9 s and 4.1 s after the start: the logo is still there, then gone.
		var output = Run(null, "wait 1.5", "show LOGO", "click LOGO", "click LOGO", "wait 2.23", "show LOGO", "wait 0.17", "show LOGO");
		Assert.Contains("SHOW LOGO active=true position=(0, 0, 2.1)", output);
		Assert.Equal(1, Count(output, "OPEN URL https://play.google.com/store/apps/developer?id=Example%20Studio"));
		// Only the first two shows find the logo, and the third gives "no object LOGO".
		Assert.Equal(2, Count(output, "SHOW LOGO active=true"));
		Assert.Contains("LOAD title", output);
		Assert.Contains("no object LOGO", output);
	}

	[Fact]
	public void Start_loads_the_saved_level_and_only_level_1_resets_time_and_score()
	{
		NewSave(("muted", 0), ("LEVELNUM", 3), ("SCORE", 70), ("totalsecondssaved", 90));
		// A saved later level loads directly and keeps the saved score.
		Assert.Contains("LOAD level3", Run("title", "wait 1", "press TITLECONTROL CLICKSTART", "quit"));
		Assert.Equal(70, Saved()["SCORE"]);

		NewSave(("muted", 0), ("LEVELNUM", 1), ("SCORE", 70), ("totalsecondssaved", 90));
		// Start is pressed twice but level1 loads once, and starting level1 zeroes both SCORE and
		// totalsecondssaved.
		var output = Run("title", "wait 1", "press TITLECONTROL CLICKSTART", "press TITLECONTROL CLICKSTART", "quit");
		Assert.Equal(1, Count(output, "LOAD level1"));
		Assert.Equal(0, Saved()["SCORE"]);
		Assert.Equal(0, Saved()["totalsecondssaved"]);

		NewSave(("muted", 0), ("LEVELNUM", 9));
		// With LEVELNUM 9, start loads no scene.
		Assert.DoesNotContain("LOAD level", Run("title", "wait 1", "press TITLECONTROL CLICKSTART", "wait 1"));
	}

	[Fact]
	public void Mute_button_toggles_volume_icon_and_the_saved_setting()
	{
		Run("title", "wait 1", "click muteBUTTON");
		Assert.Equal(0, AudioListener.volume);
		Assert.Equal("muteonImage", Find("muteBUTTON").GetComponent<UnityEngine.UI.Image>().sprite.name);
		Assert.Equal(1, Saved()["muted"]);

		// The second run starts from the muted save, show records the on icon, and then the click
		// unmutes.
		var output = Run("title", "wait 1", "show muteBUTTON", "click muteBUTTON");
		Assert.Contains("sprite=muteonImage", output);
		Assert.Contains("MUTED = 0", output);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, Saved()["muted"]);

		NewSave(("muted", 2));
		// With a muted value of 2, the click logs no MUTED line other than one for its own value,
		// and 2 stays saved.
		Assert.DoesNotContain("MUTED = ", Run("title", "wait 1", "click muteBUTTON").Replace("MUTED = 2", ""));
		Assert.Equal(2, Saved()["muted"]);
	}

	[Fact]
	public void Popups_open_from_resources_and_close_and_quit_to_menu_loads_the_title()
	{
		var output = Run("title", "press TITLECONTROL SHOWCANVAS", "show", "press CLOSE CLOSEME", "show",
			"press TITLECONTROL SHOWQUIT", "press QUITYES CLICKQUIT", "press QUITYES CLICKQUIT");
		Assert.Equal(1, Count(output, "TEXT CREDITSHEADING: CREDITS"));
		Assert.Null(Find("CREDITS(Clone)"));
		Assert.Equal(2, Count(output, "LOAD title"));
	}

	[Fact]
	public void Reset_button_zeroes_every_saved_field()
	{
		NewSave(("muted", 1), ("LEVELNUM", 5), ("SCORE", 70), ("gem3got", 1), ("piecesgot", 4), ("lock2done", 1));
		var output = Run("title", "press TITLECONTROL SHOWHOWTOPLAY", "show RESET", "press RESET CLICKRESET", "show RESET");
		var saved = Saved();
		// Reset zeroes the listed fields, muted included, while LEVELNUM reads 1 after it.
		Assert.All(new[] { "muted", "SCORE", "gem3got", "piecesgot", "lock2done" }, key => Assert.Equal(0, saved[key]));
		Assert.Equal(1, saved["LEVELNUM"]);
		Assert.Contains("SHOW RESET active=true", output);
		// The popup holding RESET is gone after the press, so the final show finds no object.
		Assert.EndsWith("no object RESET\n", output.Replace("\r", ""));
	}

	[Fact]
	public void Store_publisher_and_walkthrough_buttons_open_their_pages()
	{
		// The four presses must open four pages in exactly this order, one page each.
		var output = Run("title", "press TITLECONTROL CLICKZALVEVIO", "press TITLECONTROL CLICKSOLDARIO",
			"press PUBLISHERLINK CLICK", "press TITLECONTROL CLICKWALKTHROUGH");
		var urls = output.Split('\n').Where(l => l.StartsWith("OPEN URL")).ToArray();
		Assert.Equal(new[] {
			"OPEN URL https://play.google.com/store/apps/developer?id=Example%20Studio&hl=en_GB",
			"OPEN URL https://play.google.com/store/apps/developer?id=Example%20Publisher&hl=en_GB",
			"OPEN URL https://publisher.example/apps",
			"OPEN URL http://publisher.example/guide/the-aberration-inside-walkthrough" }, urls);
	}

	[Fact]
	public void First_launch_writes_the_defaults_and_progress_survives_a_restart()
	{
		// The first run on an empty save writes defaults: unmuted, level 1, and zeroed fields such
		// as gem20got.
		Run("title", "wait 1");
		var saved = Saved();
		Assert.Equal(0, saved["muted"]);
		Assert.Equal(1, saved["LEVELNUM"]);
		Assert.Equal(0, saved["gem20got"]);

		NewSave(("muted", 0), ("LEVELNUM", 4), ("SCORE", 120));
		Run("title", "wait 1");
		var vars = Find("TITLECONTROL").GetComponent<globalvars>();
		Assert.Equal(4, vars.LEVELNUM);
		Assert.Equal(120, vars.SCORE);
		// controlTITLE holds its own LEVELNUM, which must match the loaded value.
		Assert.Equal(4, Find("TITLECONTROL").GetComponent<controlTITLE>().LEVELNUM);
	}

	[Fact]
	public void Escape_quits_and_focus_shows_and_removes_the_pause_popup()
	{
		// Losing focus twice gives one pause popup, and regaining focus removes it. Escape then
		// quits, and QUIT is the last output.
		var output = Run("title", "focus false", "show", "focus false", "focus true", "show", "key escape", "show");
		Assert.Equal(1, Count(output, "TEXT PAUSEHEADING"));
		Assert.Equal(1, output.Split('\n').Count(l => l == "PAUSED"));
		Assert.Null(Find("PAUSE(Clone)"));
		Assert.Equal(1, output.Split('\n').Count(l => l == "QUIT"));
		Assert.EndsWith("QUIT\n", output.Replace("\r", ""));
	}
}
