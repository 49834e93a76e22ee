/*
 * Checks Scene7. It is reached either by picking an olive in Scene6, placing it and pressing Next
 * so that the pizza carries over, or by opening Scene7 straight away with the pizza made by its
 * own builder.
 */
using UnityEngine;
using Xunit;

public class OvenTests : Play
{
	[Fact]
	public void OpeningMovesThePizzaWithItsPiecesAndSetsUpTheOven()
	{
		// tap 496 360 maps to world (-2, 0), since (496 - 640) / 72 = -2, and that is where the
		// olive is placed.
		Run("Scene6", "press Olive_Btn", "tap 496 360", "press Next", "wait 1.32");
		At("Pizza", 2.74f, 1.47f);
		// The olive hangs under Pizza2, which hangs under Pizza, so it moves by the pizza's offset
		// and stays 2 units to the pizza's left.
		At("Olive(Clone)", 0.74f, 1.47f);
		At("pane", -12.63146f, 0.009300321f);
		Assert.Equal(2, Get<Renderer>("Fire_Particle").sortingOrder);
		Assert.Equal(20, Get<Renderer>("Stars_Particle").sortingOrder);
		Assert.Equal(1.2f, Scale("ind"), 0.05);
		Assert.Equal(-1.2f, GameObject.Find("ind").transform.localScale.x, 0.05);
		Then("wait 0.3");
		Assert.Equal(1f, Scale("ind"), 0.05);
	}

	[Fact]
	public void BakeRunsItsTimelineOnceFromTheFirstPress()
	{
		Run("Scene7", "press switch_pin1", "press switch_pin1", "wait 1.98");
		Assert.True(Get<ParticleSystem>("Fire_Particle").isPlaying);
		Assert.True(Get<AudioSource>("time").isPlaying);
		Assert.False(Get<BoxCollider>("switch_pin1").enabled);
		At("ind", 10f, 0f);
		Assert.Equal(-93.2f, Angle("switch_pin1"), 0.1);

		Then("wait 1.9");
		Assert.Equal(1f, Get<tk2dSprite>("cool_jali").color.a);
		Then("wait 0.1");
		Assert.Equal(0.4f, Get<tk2dSprite>("cool_jali").color.a, 0.001);
		Assert.Equal(0.5f, Get<tk2dSprite>("pizzaa").color.a, 0.001);

		Then("wait 0.98");
		Assert.True(Get<AudioSource>("time").isPlaying);
		Then("wait 0.02");
		Assert.False(Get<AudioSource>("time").isPlaying);
		Assert.Contains("checking rotation", printed.ToString());
		Assert.True(Get<ParticleSystem>("Stars_Particle").isPlaying);
		Assert.False(Get<ParticleSystem>("Fire_Particle").isPlaying);
		Assert.True(Get<AudioSource>("gud_job").isPlaying);

		Then("wait 1");
		At("next", 3.56f, -1.9f);
		Then("wait 3");
		Assert.Equal(0f, Angle("switch_pin1"), 0.1);
		Assert.Equal(0f, Angle("sui"), 0.1);
		// A second run of the timeline would have taken cool_jali's alpha below 0.4.
		Assert.Equal(0.4f, Get<tk2dSprite>("cool_jali").color.a, 0.001);
	}

	[Fact]
	public void NextStopsTheFireAndLoadsScene8()
	{
		Run("Scene7", "press switch_pin1");
		// The fire is taken before the load because Scene8 has no builder here, and after the load
		// the fire object is no longer live.
		ParticleSystem fire = Get<ParticleSystem>("Fire_Particle");
		Then("press next");
		Assert.False(fire.isPlaying);
		Assert.Equal("Scene8", Application.loadedLevelName);
	}

	[Fact]
	public void EscapeGoesBackToScene6WithANewEmptyPizza()
	{
		// wait 1 gives Scene7 50 frames before the Escape frame.
		Run("Scene6", "press Olive_Btn", "tap 496 360", "press Next", "wait 1", "key Escape");
		Assert.Equal("Scene6", Application.loadedLevelName);
		At("Pizza", 0f, 0f);
		Assert.Equal(0, GameObject.Find("Pizza2").transform.childCount);
	}
}
