using UnityEngine;
using Xunit;

public class LevelTests : Fresh
{
	[Fact]
	public void Setup_turns_on_the_chosen_bus_and_level_and_shows_one_instruction_for_5_s ()
	{
		Prefs ("Level_is", 8, "Bus", 1, "Current_Scroe", 70, "Mistake", 2);
		Level level = Level.Load ();
		Play (0.02f);
		Gmae_Palye setup = level.Setup;
		Assert.Equal (new[] { 1 }, Active (setup.Bus_));
		Assert.Equal (new[] { 1 }, Active (setup.camera_));
		Assert.Equal (new[] { 8 }, Active (setup.Levels_));
		Assert.Equal (setup.L_8_Pos.transform.position, setup.Bus_ [1].transform.position);
		Assert.Equal (5, PlayerPrefs.GetInt ("Number_Of_Stop"));
		Assert.Equal ("0", setup.Score_is.text);
		Assert.Equal ("0", setup.Mistake_.text);
		Assert.False (level.Panels.Loading_Panel.activeSelf);
		Assert.True (setup.Level1_Instruct2.activeSelf);
		Play (5);
		Assert.False (setup.Level1_Instruct2.activeSelf);
		setup.Aasume ();
		Play (0.02f);
		Assert.Equal ("RCC_Bus_selection", Application.loadedLevelName);
	}
}
