/*
 * Checks Scene6. It covers picks made through the per-field buttons and read back from GameManager
 * with Picked, pieces placed under Pizza2 by taps, the pulsing hints, refresh, and the delayed
 * moves to Scene7 and Scene5.
 */
using UnityEngine;
using Xunit;

public class ToppingsTests : Play
{
	[Fact]
	public void OpeningClearsEveryPickAndPulsesTheHints()
	{
		// GameManager lives in a static field that Run does not reset, so this earlier pick shows
		// whether opening the level clears it.
		GameManager.Instance.Olive = false;
		Run("Scene6", "tap 496 360", "wait 0.3");
		Assert.Empty(Picked());
		Assert.Equal(0, GameObject.Find("Pizza2").transform.childCount);
		Assert.Equal(1.2f, Scale("ind"), 0.05);
		Then("wait 0.1");
		Assert.Equal(1.2f, Scale("Next"), 0.05);
		Assert.Equal(1.2f, Scale("refresh"), 0.05);
		Then("wait 0.2");
		Assert.Equal(1f, Scale("ind"), 0.05);
	}

	[Fact]
	public void APickReplacesTheEarlierOne()
	{
		Run("Scene6", "press Cheese_Btn", "press Olive_Btn");
		Assert.Equal(new[] { "Olive" }, Picked());
		Assert.True(Get<AudioSource>("items_selection").isPlaying);
		At("ind", -4.41f, -0.63f);
	}

	[Fact]
	public void TapsInsideTheBoxPlaceOnePieceEachOnPizza2()
	{
		// Each tap maps to ((460 - 640) / 72, (300 - 360) / 72) = (-2.5, -0.8333), which is where
		// the piece is placed.
		Run("Scene6", "press Onion_Btn", "tap 460 300", "tap 460 300");
		Assert.Equal(2, GameObject.Find("Pizza2").transform.childCount);
		GameObject piece = GameObject.Find("Onion(Clone)");
		Assert.Same(GameObject.Find("Pizza2").transform, piece.transform.parent);
		At("Onion(Clone)", -2.5f, -0.8333f);
		Assert.InRange(Angle("Onion(Clone)"), 0f, 360f);
		At("text", 12f, 1.74f);
		At("ind", -15.14f, -0.63f);
		Assert.True(Get<AudioSource>("items_snd").isPlaying);
	}

	[Fact]
	public void TapsJustOutsideEachEdgeOfTheBoxPlaceNothing()
	{
		// These taps map to (0, 0), (-4, 0), (-0.3, 0), (-2, -2.1) and (-2, 1) in world units.
		Run("Scene6", "press Cheese_Btn", "tap 640 360", "tap 352 360", "tap 618.4 360", "tap 496 208.8", "tap 496 432");
		Assert.Equal(0, GameObject.Find("Pizza2").transform.childCount);
	}

	[Fact]
	public void RefreshClearsEveryPieceAndRefreshBtnStopsPlacing()
	{
		Run("Scene6", "press Olive_Btn", "tap 496 360", "tap 490 360", "tap 480 360", "press refresh");
		Assert.Equal(0, GameObject.Find("Pizza2").transform.childCount);
		// Refresh is a prefab field too, so Refresh_Btn is its pick button; with it picked, the
		// tap adds no piece.
		Then("press Refresh_Btn", "tap 496 360");
		Assert.Equal(new[] { "Refresh" }, Picked());
		Assert.Equal(0, GameObject.Find("Pizza2").transform.childCount);
	}

	[Fact]
	public void NextLoadsScene7OneSecondLaterWithThePizza()
	{
		Run("Scene6", "press Olive_Btn", "tap 496 360", "press Next", "wait 0.98");
		Assert.Equal("Scene6", Application.loadedLevelName);
		Then("wait 0.02");
		Assert.Equal("Scene7", Application.loadedLevelName);
		Assert.Equal(1, GameObject.Find("Pizza2").transform.childCount);
	}

	[Fact]
	public void EscapeGoesBackToScene5WithoutThePizza()
	{
		Run("Scene6", "key Escape");
		Assert.Equal("Scene5", Application.loadedLevelName);
		// Scene5 has no builder here, so the loaded level stays empty.
		Assert.Null(GameObject.Find("Pizza"));
	}
}
