/*
 * Makes one configured car, the UI with a guide object, a race scene with a brake and a tilt input
 * with two sides, and keeps each new object in a list. It then wakes them in creation order and
 * prints the first car's unlock price and a race name. Each argument is read as a tilt value that
 * steps the tilt input once, as a guide step to force and show, or as "brake" to press the brake
 * and raise its press-down event. Any other argument is skipped.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

// Plays the engine's part for the race scene: builds it, wakes it, then runs one frame or event per argument.
public static class Program
{
	/// <summary>
	/// Holds every object made by Add in creation order, which is also the order Awake reaches
	/// them.
	/// </summary>
	static List<GameObject> scene = new List<GameObject>();

	static T Add<T> () where T : MonoBehaviour, new()
	{
		GameObject gameObject = new GameObject();
		scene.Add(gameObject);
		return gameObject.AddComponent<T>();
	}

	public static void Main (string[] args)
	{
		XGameConfigs configs = Add<XGameConfigs>();
		XGameConfigs.Car car = new XGameConfigs.Car();
		car.name = "Falcon";
		car.unlockPrice.price = 1000;
		car.upgradePrices = new XGameConfigs.Price[] { new XGameConfigs.Price { topSpeed = 100, acc = 120, nosSpeed = 80, handle = 90 } };
		configs.cars = new List<XGameConfigs.Car> { car };
		Add<XGamePrefabs>();
		GameUI gameUI = Add<GameUI>();
		gameUI.guide = new GameObject();
		RaceScene raceScene = Add<RaceScene>();
		raceScene.playerCarEngine = Add<XCarEngine>();
		XCarInput brake = raceScene.playerCarEngine.inputBrake = Add<XCarInput>();
		brake.OnPressDown += sender => Console.WriteLine("brake pressed");
		XCarTiltInput tilt = Add<XCarTiltInput>();
		tilt.leftInput = Add<XCarInput>();
		tilt.rightInput = Add<XCarInput>();

		// Set before Awake so the configs wake in play mode, which the tests show changes the
		// prices printed next.
		Application.isPlaying = true;
		foreach (GameObject gameObject in scene)
			gameObject.SendMessage("Awake");
		Console.WriteLine("{0}: unlock price {1}, race {2}", XGameConfigs.instance.cars[0].name, XGameConfigs.instance.cars[0].unlockPrice.price,
			XGameConfigs.GetMatchTypeName(XGameConfigs.MatchType.Classic));

		foreach (string arg in args)
		{
			float x;
			GuideItem.GuideType guideType;
			// The number test comes first, because Enum.TryParse also accepts numeric text: "1"
			// counts as a tilt of 1, not as the Direction step.
			if (float.TryParse(arg, NumberStyles.Float, CultureInfo.InvariantCulture, out x))
			{
				Input.acceleration = new Vector3(x, 0, 0);
				tilt.gameObject.SendMessage("Update");
				Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "tilt {0}: left {1}, right {2}, guide {3}", x,
					tilt.leftInput.inputValue, tilt.rightInput.inputValue, gameUI.guide.activeSelf ? "shown" : "hidden"));
			}
			else if (Enum.TryParse(arg, out guideType))
			{
				GuideItem.forceGuiding = true;
				GuideItem.curGuideType = guideType;
				gameUI.guide.SetActive(true);
				Console.WriteLine("guide step {0}", guideType);
			}
			else if (arg == "brake")
			{
				brake.pressed = true;
				brake.FirePressDown();
			}
		}
	}
}
