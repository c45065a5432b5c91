/*
 * Runs the example with scripted commands against a fresh prefs file and checks the printed output
 * and the stored coin count. Each test feeds Program.Run a command script, so scene loads, played
 * sounds and text changes appear as lines in the captured console output, and Coins reads the
 * stored count afterwards.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.Advertisements;
using Xunit;

// One class, so that the tests, which share the engine's static state, run one at a time.
public class JobTests
{
	/// <summary>
	/// Deleting the file first makes every run start with no stored keys; a negative coins stores
	/// nothing, as for a first start.
	/// </summary>
	static string Run(string commands, int coins = -1)
	{
		File.Delete(PlayerPrefs.file);
		if (coins >= 0) PlayerPrefs.SetInt("_YINBI", coins);
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Run(new StringReader(commands));
		return output.ToString();
	}

	static int Coins => PlayerPrefs.GetInt("_YINBI", -1);

	[Fact]
	public void SplashGivesAFirstStartThreeCoinsAndLoadsTheMenuAfterOnePointFiveSeconds()
	{
		// wait 1.4 is 84 frames, still short of the menu load, but the first start has already
		// stored three coins.
		Assert.DoesNotContain("scene 1", Run("wait 1.4"));
		Assert.Equal(3, Coins);
		var later = Run("wait 1.6", 7);
		Assert.Contains("scene 1", later);
		Assert.Contains("Canvas/TextYinBi: 7", later);
	}

	[Fact]
	public void PlayNeedsACoinAndTheRoundChargesOne()
	{
		Assert.DoesNotContain("scene 2", Run("wait 2\nclick ButtonPlay", 0));
		Assert.Contains("scene 2", Run("wait 2\nclick ButtonPlay\nwait 0.1", 2));
		Assert.Equal(1, Coins);
	}

	[Fact]
	public void RoundPlaysNotesOverTheBackingFourTimesThenEnds()
	{
		var output = Run("wait 2\nclick ButtonPlay\nwait 54\nclick ButtonGuanBi", 1);
		var round = output.Substring(output.IndexOf("scene 2"));
		var beforeEnd = round.Remove(round.IndexOf("scene 4"));
		var backing = string.Concat(Regex.Matches(beforeEnd, "play music([A-G])").Select(m => m.Groups[1].Value));
		// Backing letters in order: the seven-letter run four times, then one more F.
		Assert.Equal(string.Concat(Enumerable.Repeat("FGEAFGC", 4)) + "F", backing);
		Assert.Matches("play music[1-8]", beforeEnd);
		Assert.EndsWith("scene 4\nscene 1\n", output);
		// Short gaps use the 100 notes up before the fourth wrap; the round still ends.
		Run("wait 2\nclick ButtonPlay\nwait 0.1", 1);
		Array.Fill(GameObject.Find("YinFu").GetComponent<YinFu>().b, 8);
		var rest = new StringWriter();
		Console.SetOut(rest);
		for (int i = 0; i < 54 * 60; i++) Engine.Frame(1 / 60f);
		// Counted from a fresh writer, so only this round's note plays appear.
		Assert.Equal(99, Regex.Matches(rest.ToString(), "play music[1-8]").Count);
		Assert.EndsWith("scene 4\n", rest.ToString());
	}

	[Fact]
	public void TheCloseTapLeavesTheRoundForTheMenu()
	{
		var output = Run("wait 2\nclick ButtonPlay\nwait 1\ntap 100 1700", 1);
		Assert.EndsWith("scene 1\n", output.Substring(output.IndexOf("scene 2")));
	}

	[Fact]
	public void AnAdAddsOneToThreeCoinsOnlyOnceTheServiceIsReady()
	{
		var ads = "wait 2\nclick ButtonHuoQu\nwait 1\nclick ButtonADS\nwait 1\nclick ButtonGuanBi";
		var output = Run(ads, 3);
		Assert.Contains("scene 3\n", output);
		Assert.Contains("TextADS: 点击获取硬币!\nad shown", output);
		Assert.InRange(Coins, 4, 6);
		Assert.EndsWith("scene 1\n", output);
		// With the service neither supported nor initialized, the ad still shows, yet no coins are
		// added.
		Advertisement.isSupported = Advertisement.isInitialized = false;
		output = Run(ads, 3);
		Advertisement.isSupported = true;
		Assert.Contains("TextADS: 广告正在加载...\nad shown", output);
		Assert.Equal(3, Coins);
	}
}
