/*
 * Runs Program.Main in-process with the console captured, then asserts on the printed text. The
 * constructor wipes the prefs folder, so each test starts without stored preferences.
 */
using UnityEngine;
using Xunit;

public class GameTests
{
	/// <summary>
	/// Creating the folder first keeps Delete from throwing when it is absent.
	/// </summary>
	public GameTests() => Directory.CreateDirectory("prefs").Delete(true);

	static string Run(params string[] args)
	{
		var output = new StringWriter();
		Console.SetOut(output);
		Program.Main(args);
		return output.ToString();
	}

	[Fact]
	public void NameEntry()
	{
		Assert.Contains("Tên không được để trống.", Run("", "", " "));
		Run("", "", "An");
		Assert.Contains("Name: An (locked)\n", Run("", "", "Binh"));
	}

	[Fact]
	public void ScreenScaling() => Assert.Contains("Scale: 0.8888889\n", Run("wide", "2160"));

	[Fact]
	public void DicePlate() => Assert.EndsWith("Dice shaken.\nPlate open.\n", Run());

	[Fact]
	public void Leaderboard()
	{
		var tag = Guid.NewGuid().ToString("N");
		PlayerPrefs.SetString("money", "5");
		Run("", "", "Low" + tag);
		// Clearing the saved name lets the second run enter a new name.
		PlayerPrefs.SetString("username", "");
		PlayerPrefs.SetString("money", "9");
		// Contains is checked first, so an empty line is never indexed by line[0].
		var rows = Run("", "", "High" + tag).Split('\n').Where(line => line.Contains(tag) && line[0] == ' ');
		string high = $"  High{tag}  9", low = $"  Low{tag}  5";
		Assert.Equal(new[] { high, low, high, low }, rows);
	}

	[Fact]
	public void LeaderboardError()
	{
		var proxy = HttpClient.DefaultProxy;
		HttpClient.DefaultProxy = new System.Net.WebProxy("http://127.0.0.1:9");
		var output = Run();
		HttpClient.DefaultProxy = proxy;
		Assert.Contains("error: Connection refused", output);
		Assert.EndsWith("Plate open.\n", output);
	}
}
