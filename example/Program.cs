// The start: does the engine's part for scenes 0-4 and reads commands (wait SECONDS, click NAME, tap X Y).
using System;
using System.Globalization;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
	static void Main() => Run(Console.In);

	public static void Run(TextReader input)
	{
		// Build must be set first: LoadScene only records the scene, and the Frame below performs
		// the load, clearing all objects and calling Build(0).
		Engine.build = Build;
		SceneManager.LoadScene(0);
		Engine.Frame(0);
		for (string line; (line = input.ReadLine()) != null;)
		{
			var w = line.Split(' ');
			// Seconds become frames at 60 a second, rounded: wait 1.5 gives 90.5, so 90 frames;
			// every other command runs one frame after its effect.
			var frames = w[0] == "wait" ? (int)(Number(w[1]) * 60 + 0.5f) : 1;
			if (w[0] == "click") GameObject.Find("Canvas/" + w[1])?.GetComponent<Button>().onClick.Invoke();
			// The point lasts one frame: Frame clears it after every script's OnGUI.
			if (w[0] == "tap") GUI.tap = (Number(w[1]), Number(w[2]));
			while (frames-- > 0) Engine.Frame(1 / 60f);
		}
	}

	static float Number(string s) => float.Parse(s, CultureInfo.InvariantCulture);
	/// <summary>
	/// Reuses an object already at the path, so Text and showYinBi share Canvas/TextYinBi.
	/// </summary>
	static T Add<T>(string path) where T : Component, new() => (GameObject.Find(path) ?? new GameObject(path)).AddComponent<T>();
	static void Wire(string button, Action click) => Add<Button>("Canvas/" + button).onClick.AddListener(click);

	// Builds the objects that each scene's scripts look up.
	static void Build(int scene)
	{
		if (scene == 0) Add<XOY>("XOY");
		if (scene == 1 || scene == 3)
		{
			Add<Text>("Canvas/TextYinBi");
			Add<showYinBi>("Canvas/TextYinBi");
		}
		if (scene == 1)
		{
			Wire("ButtonPlay", Add<ClickPlay>("Canvas/ButtonPlay").Click);
			Wire("ButtonHuoQu", Add<ClickHuoQU>("Canvas/ButtonHuoQu").Click);
		}
		if (scene == 2)
		{
			var round = Add<YinFu>("YinFu");
			// Each AudioSource field of YinFu gets its own object named after the field, so Play
			// prints that name.
			foreach (var f in typeof(YinFu).GetFields())
				if (f.FieldType == typeof(AudioSource)) f.SetValue(round, Add<AudioSource>(f.Name));
		}
		if (scene == 3)
		{
			Add<Button>("Canvas/ButtonADS");
			Add<ADS>("Canvas/ButtonADS");
			Add<Text>("Canvas/ButtonADS/TextADS");
			Add<TextADS>("Canvas/ButtonADS/TextADS");
		}
		if (scene == 3 || scene == 4) Wire("ButtonGuanBi", Add<ClickGuanBi>("Canvas/ButtonGuanBi").Click);
	}
}
