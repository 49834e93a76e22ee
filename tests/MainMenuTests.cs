/*
 * Plays the main menu through typed commands. It checks the smoke, music, buttons, chef, exit
 * dialog and the timing of the load that Play_Btn starts.
 */
using UnityEngine;
using Xunit;

public class MainMenuTests : Play
{
	[Fact]
	public void OpeningSetsUpTheMenuAndPlaysTheChefOnlyOnceHeHasMoved()
	{
		// 0.96 s is 48 frames of 0.02 s.
		Run("Main_menu", "wait 0.96");
		Assert.Equal(10, Get<Renderer>("Smoke_Particle1").sortingOrder);
		Assert.Equal(10, Get<Renderer>("Smoke_Particle2").sortingOrder);
		Assert.True(Get<AudioSource>("BG_sound").isPlaying);
		Assert.Contains("play", printed.ToString());
		Assert.True(Scale("More_Btn") > 1.1f);
		Assert.False(Get<tk2dSpriteAnimator>("chef_eye").isPlaying);

		Then("wait 0.24");
		Assert.True(Scale("More_Btn") < 1.05f);
		At("chef_eye", -1.858397f, -0.4632265f);
		Assert.True(Get<tk2dSpriteAnimator>("chef_eye").isPlaying);
	}

	[Fact]
	public void EscapeShowsTheExitDialogAndDisablesPlay()
	{
		Run("Main_menu", "key Escape", "wait 0.6", "press Play_Btn", "wait 1.5");
		At("ExitDialog", 0f, 0f);
		Assert.False(Get<tk2dButton>("Play_Btn").enabled);
		Assert.Equal("Main_menu", Application.loadedLevelName);
	}

	[Fact]
	public void MoreGamesOpensTheDeveloperPage()
	{
		Run("Main_menu", "press More_Btn");
		// The stub's OpenURL prints the address, so the printed text holds it.
		Assert.Contains("https://play.google.com/store/apps/developer?id=Example+Studio", printed.ToString());
	}

	[Fact]
	public void PlayLoadsScene1OneSecondAfterThePress()
	{
		// The press is one frame and 49 more follow; the load shows only after the next frame.
		Run("Main_menu", "press Play_Btn", "wait 0.98");
		Assert.Equal("Main_menu", Application.loadedLevelName);
		Then("wait 0.02");
		Assert.Equal("Scene1", Application.loadedLevelName);
		// The menu object is not kept, so the load removes it.
		Assert.Null(GameObject.Find("Main_menu"));
	}
}
