/*
 * Drives the tilt, guide, brake, config and prefab scripts by hand. Frame sets the device tilt and
 * sends Update, and Guide forces a guide step and shows the guide. The constructor wakes the UI
 * and the race scene so that their shared instances point at this test's objects. Tests run one at
 * a time because they share static state.
 */
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	XCarTiltInput tilt;
	XCarInput brake;
	GameObject guide = new GameObject();

	public GameTests ()
	{
		// xUnit makes a new instance for each test, so these resets stop one test's guide step
		// from carrying into the next.
		GuideItem.forceGuiding = false;
		GuideItem.curGuideType = GuideItem.GuideType.None;
		tilt = Add<XCarTiltInput>();
		tilt.leftInput = Add<XCarInput>();
		tilt.rightInput = Add<XCarInput>();
		GameUI gameUI = Add<GameUI>();
		gameUI.guide = guide;
		gameUI.gameObject.SendMessage("Awake");
		RaceScene raceScene = Add<RaceScene>();
		raceScene.playerCarEngine = Add<XCarEngine>();
		brake = raceScene.playerCarEngine.inputBrake = Add<XCarInput>();
		raceScene.gameObject.SendMessage("Awake");
	}

	/// <summary>
	/// Each component gets its own object, so SendMessage on one object reaches that component
	/// alone.
	/// </summary>
	static T Add<T> () where T : MonoBehaviour, new()
	{
		return new GameObject().AddComponent<T>();
	}

	void Frame (float x)
	{
		Input.acceleration = new Vector3(x, 0, 0);
		tilt.gameObject.SendMessage("Update");
	}

	void Guide (GuideItem.GuideType type)
	{
		GuideItem.forceGuiding = true;
		GuideItem.curGuideType = type;
		guide.SetActive(true);
	}

	[Fact]
	public void TiltSteersRightAndZeroesLeft ()
	{
		tilt.leftInput.inputValue = 1;
		Frame(0.3f);
		// The expected value is twice the tilt: 0.3 gives 0.6, compared to five decimal places.
		Assert.Equal(0.6f, tilt.rightInput.inputValue, 5);
		Assert.Equal(0, tilt.leftInput.inputValue);
	}

	[Fact]
	public void TiltCapsAtMaxValueAndStopsInDeadZone ()
	{
		tilt.rightInput.inputValue = 1;
		// -0.7 would double to -1.4, so the left side should be capped at 1 and the right cleared;
		// 0.02 then falls in the dead zone.
		Frame(-0.7f);
		Assert.Equal(1, tilt.leftInput.inputValue);
		Assert.Equal(0, tilt.rightInput.inputValue);
		Frame(0.02f);
		Assert.Equal(0, tilt.leftInput.inputValue);
		Assert.Equal(0, tilt.rightInput.inputValue);
	}

	[Fact]
	public void GuideDirectionStepSteersAndHidesGuide ()
	{
		Guide(GuideItem.GuideType.Direction);
		Frame(0.4f);
		Assert.Equal(0.8f, tilt.rightInput.inputValue, 5);
		Assert.False(guide.activeSelf);
	}

	[Fact]
	public void GuideStepBeforeDirectionIgnoresTilt ()
	{
		Guide(GuideItem.GuideType.None);
		// In step None the tilt should be ignored and the guide should stay shown.
		Frame(0.5f);
		Assert.Equal(0, tilt.leftInput.inputValue);
		Assert.Equal(0, tilt.rightInput.inputValue);
		Assert.True(guide.activeSelf);
	}

	[Fact]
	public void GuideDriftStepHidesGuideOnlyWithBrake ()
	{
		Guide(GuideItem.GuideType.Drift);
		// In the Drift step a full left tilt alone should leave the guide shown; the guide should
		// hide only on the frame with the brake held.
		Frame(-0.7f);
		Assert.Equal(1, tilt.leftInput.inputValue);
		Assert.True(guide.activeSelf);
		brake.pressed = true;
		Frame(-0.7f);
		Assert.False(guide.activeSelf);
	}

	[Fact]
	public void PressEventsCarrySenderAndNeedNoSubscriber ()
	{
		// Firing before anyone subscribes must not throw.
		brake.FirePressDown();
		brake.FirePressUp();
		List<string> raised = new List<string>();
		brake.OnPressDown += sender => raised.Add(sender == brake ? "down" : "other");
		brake.OnPressUp += sender => raised.Add(sender == brake ? "up" : "other");
		brake.FirePressDown();
		brake.FirePressUp();
		Assert.Equal(new[] { "down", "up" }, raised);
	}

	static XGameConfigs Configs (bool playing)
	{
		XGameConfigs configs = Add<XGameConfigs>();
		XGameConfigs.Car car = new XGameConfigs.Car();
		car.unlockPrice.price = 1000;
		car.fullUpgradePrice.price = 5000;
		car.upgradePrices = new XGameConfigs.Price[] { new XGameConfigs.Price { topSpeed = 1, acc = 2, nosSpeed = 3, handle = 4 } };
		// The second car sets no prices, so its unlock price starts at zero and shows the
		// subtraction alone.
		configs.cars = new List<XGameConfigs.Car> { car, new XGameConfigs.Car { upgradePrices = new XGameConfigs.Price[0] } };
		Application.isPlaying = playing;
		configs.gameObject.SendMessage("Awake");
		return configs;
	}

	[Fact]
	public void ConfigsSaltEveryPriceOnceInPlayMode ()
	{
		// Cleared so that the first Configs call becomes the instance, not an object left by an
		// earlier test.
		XGameConfigs.instance = null;
		XGameConfigs first = Configs(true);
		XGameConfigs.Car car = first.cars[0];
		Assert.Same(first, XGameConfigs.instance);
		// In play mode each price should drop by 928746 once; 1000 becomes -927746.
		Assert.Equal(1000f - 928746, car.unlockPrice.price);
		Assert.Equal(5000f - 928746, car.fullUpgradePrice.price);
		Assert.Equal(new[] { 1f - 928746, 2f - 928746, 3f - 928746, 4f - 928746 },
			new[] { car.upgradePrices[0].topSpeed, car.upgradePrices[0].acc, car.upgradePrices[0].nosSpeed, car.upgradePrices[0].handle });
		Assert.Equal(-928746f, first.cars[1].unlockPrice.price);

		StringWriter log = new StringWriter();
		TextWriter error = Console.Error;
		// Standard error is swapped for a writer so the warning can be read, and it is restored
		// before the asserts.
		Console.SetError(log);
		XGameConfigs second = Configs(true);
		Console.SetError(error);
		Assert.Contains("Already has XGameConfigs object.", log.ToString());
		Assert.Same(first, XGameConfigs.instance);
		Assert.Equal(1000f - 928746, car.unlockPrice.price);
		Assert.Equal(1000f, second.cars[0].unlockPrice.price);
	}

	[Fact]
	public void ConfigsKeepPricesInEditMode ()
	{
		XGameConfigs.instance = null;
		XGameConfigs configs = Configs(false);
		Assert.Same(configs, XGameConfigs.instance);
		Assert.Equal(1000f, configs.cars[0].unlockPrice.price);
	}

	[Fact]
	public void MatchTypeNamesAndUnlistedGivesEmpty ()
	{
		// Values 0 to 4 map to the names in order; an unlisted value such as 99 gives an empty
		// string.
		Assert.Equal(new[] { "CLASSIC", "ELIMINATION", "1 VS 1", "TIME TRAIL", "TEST DRIVE", "" },
			Array.ConvertAll(new[] { 0, 1, 2, 3, 4, 99 }, t => XGameConfigs.GetMatchTypeName((XGameConfigs.MatchType)t)));
	}

	[Fact]
	public void PrefabsInstanceIsLastToWake ()
	{
		XGamePrefabs first = Add<XGamePrefabs>();
		XGamePrefabs last = Add<XGamePrefabs>();
		// The order of Awake, not the order of creation, picks the instance: the later wake wins.
		first.gameObject.SendMessage("Awake");
		last.gameObject.SendMessage("Awake");
		Assert.Same(last, XGamePrefabs.instance);
	}
}
