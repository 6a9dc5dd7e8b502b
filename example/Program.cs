/*
 * Drives the game's UI scripts without an engine loop. It builds object trees, sets the screen
 * size from the first two arguments, and sends lifecycle messages and frame ticks by hand,
 * printing the results to the console. Name entry uses the third argument; the leaderboard is then
 * opened and closed twice, and the plate callbacks run last.
 */
using UnityEngine;
using UnityEngine.UI;
using static System.Console;
using static UnityEngine.Object;

public static class Program
{
	public static void Main(string[] args)
	{
		// Padding with three empty strings keeps args[0] to args[2] in range, so with no arguments
		// each of them reads as an empty string.
		args = [.. args, "", "", ""];
		Screen.width = (int)Utils.tryParseLong(args[0], 1080);
		Screen.height = (int)Utils.tryParseLong(args[1], 1920);
		var canvas = new GameObject().AddComponent<ScaleScreen>();
		canvas.screenDesignRatio = new Vector2 { x = 9, y = 16 };
		canvas.gameObject.SendMessage("Start");
		WriteLine($"Scale: {canvas.transform.localScale.x}");

		var nameEntry = Child(canvas).AddComponent<NhapTenController>();
		var username = nameEntry.username = Child(nameEntry).AddComponent<InputField>();
		nameEntry.toastPrefab = new GameObject();
		Child(Child(nameEntry.toastPrefab.transform).transform).AddComponent<Text>();
		nameEntry.gameObject.SendMessage("Awake");
		WriteLine($"Name: {username.text}{(username.interactable ? "" : " (locked)")}");
		if (username.interactable)
		{
			username.text = args[2];
			nameEntry.saveTen();
			PrintTexts(nameEntry.transform);
		}

		var board = Child(canvas);
		// The board is hidden before the controller is added, so the OnDisable message reaches
		// only its Transform.
		board.SetActive(false);
		var leaderboard = board.AddComponent<BXHController>();
		leaderboard.loading = Child(leaderboard).transform;
		leaderboard.content = Child(leaderboard).transform;
		var row = Child(leaderboard.content).transform;
		Child(row).AddComponent<Text>();
		Child(row).AddComponent<Text>();
		for (int opening = 0; opening < 2; opening++)
		{
			leaderboard.show();
			while (leaderboard.loading.gameObject.activeSelf)
			{
				board.SendMessage("Update");
				EndFrame();
			}
			PrintTexts(leaderboard.content);
			leaderboard.dismiss();
		}

		var plate = new GameObject().AddComponent<DiaController>();
		plate.xocXong = () => WriteLine("Dice shaken.");
		plate.moXong = () => WriteLine("Plate open.");
		plate.funcXocXong();
		plate.funcMoXong();
	}

	/// <summary>
	/// The template object passed to Instantiate is never parented; only its copy hangs under
	/// parent.
	/// </summary>
	static GameObject Child(Component parent) => Instantiate(new GameObject(), parent.transform);

	static void PrintTexts(Transform parent)
	{
		if (!parent.gameObject.activeSelf) return;
		// OfType<string> drops children that have no Text, so a row holding "An" and "5" prints as
		// "  An  5".
		var texts = parent.Cast<Transform>().Select(child => child.GetComponent<Text>()?.text).OfType<string>();
		if (texts.Any()) WriteLine("  " + string.Join("  ", texts));
		foreach (Transform child in parent) PrintTexts(child);
	}
}
