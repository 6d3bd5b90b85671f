// The start: does the engine's part on the stand-in engine of stubs/. It builds the game's screens
// with the scripts of src/ on them, then reads the player's input, one line each, and runs a frame
// after each line.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	// Built in this order, so that a screen finds the panels it names.
	static readonly string[] screens = { "Life", "Fail", "Loading", "VideoButton", "MainMenu", "Buttons", "StageSelection",
		"Truck", "Pause", "AdsPanel", "Rewarded", "RewardButton", "Exit", "LevelComplete" };
	static readonly string[] openAtStart = { "Life", "MainMenu", "Buttons", "Truck", "RewardButton" };

	static void Main()
	{
		Start();
		string line;
		while (!Host.quit && (line = Console.ReadLine()) != null)
			Input(line);
	}

	/// Builds every screen and runs the first frame.
	public static void Start()
	{
		foreach (string name in screens)
			Build(name).SetActive(openAtStart.Contains(name));
		Host.Frame();
	}

	/// One typed line, then one frame.
	public static void Input(string line)
	{
		string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (!Run(words))
			Console.WriteLine("unknown: " + line);
		Host.Frame();
	}

	static bool Run(string[] words)
	{
		GameObject target = words.Length > 1 ? Host.Find(words[1]) : null;
		int number;
		KeyCode key;
		switch (words.Length == 0 ? "" : words[0])
		{
		case "frame":
			return true;
		case "key":
			if (words.Length != 2 || !Enum.TryParse(words[1], out key))
				return false;
			Host.KeyUp(key);
			return true;
		case "pref":
			if (words.Length != 3 || !int.TryParse(words[2], out number))
				return false;
			PlayerPrefs.SetInt(words[1], number);
			return true;
		case "enable":
		case "disable":
			if (target == null)
				return false;
			target.SetActive(words[0] == "enable");
			return true;
		case "hit":
			if (target == null)
				return false;
			target.SendMessage("OnCollisionEnter", new Collision());
			return true;
		case "load":
			if (target == null || !screens.Contains(words[1]))
				return false;
			UnityEngine.Object.Destroy(target);
			Build(words[1]).SetActive(true);
			return true;
		case "click":
			return target != null && words.Length > 2 && Click(target, words);
		}
		return false;
	}

	// A button calling a public method, with an optional whole number, of a script on the object.
	static bool Click(GameObject target, string[] words)
	{
		int number = 0;
		if (words.Length > 4 || words.Length == 4 && !int.TryParse(words[3], out number))
			return false;
		foreach (MonoBehaviour script in target.GetComponents<MonoBehaviour>())
		{
			MethodInfo method = script.GetType().GetMethod(words[2]);
			if (method == null || method.GetParameters().Length != words.Length - 3
				|| method.GetParameters().Any(p => p.ParameterType != typeof(int)))
				continue;
			object result = method.Invoke(script, words.Length == 4 ? new object[] { number } : null);
			if (result != null)
				Console.WriteLine(words[2] + ": " + result);
			return true;
		}
		return false;
	}

	/// A fresh copy of a screen, closed, with its scripts and their serialized fields set.
	public static GameObject Build(string name)
	{
		GameObject screen = new GameObject(name);
		screen.SetActive(false);
		switch (name)
		{
		case "MainMenu":
			screen.AddComponent<MMAds>();
			screen.AddComponent<GPAds>();
			screen.AddComponent<StartAppBackPlugin>();
			break;
		case "Buttons":
			screen.AddComponent<AdsCallingOnClick>();
			// Its static rateUsLink is what the rate-us button asks for.
			screen.AddComponent<AdNetwork>();
			break;
		case "StageSelection":
			screen.AddComponent<StageSelection>().Loading = Host.Find("Loading");
			screen.AddComponent<SelectionAds>();
			break;
		case "Life":
			screen.AddComponent<Text>();
			break;
		case "Truck":
			checkTruckCollision truck = screen.AddComponent<checkTruckCollision>();
			truck.life = Host.Find("Life").GetComponent<Text>();
			truck.GameFail = Host.Find("Fail");
			break;
		case "Fail":
			screen.AddComponent<FailAds>();
			break;
		case "Pause":
			screen.AddComponent<PauseAdOnEnable>();
			break;
		case "AdsPanel":
			EnableDisableAds ads = screen.AddComponent<EnableDisableAds>();
			ads._InterstitialAds = InterstitialAds.Admob;
			ads._BannerAds = BannerAds.Admob;
			break;
		case "Rewarded":
			RewardedVideoScript video = screen.AddComponent<RewardedVideoScript>();
			video.videoButton = Host.Find("VideoButton");
			// As the game script that grants the reward would.
			video.RewardedVideoCompleted += () => Debug.Log("Reward granted");
			break;
		case "RewardButton":
			screen.AddComponent<EnableOnAdAdAvailable>().showAdButton = screen.AddComponent<Button>();
			break;
		case "Exit":
			screen.AddComponent<ExitAds>();
			break;
		case "LevelComplete":
			screen.AddComponent<lvlcmplt>();
			break;
		}
		return screen;
	}
}
