// The start: the engine's part, with the levels as the scenes hold them, and a frame for each typed line.
using System;
using System.Globalization;
using UnityEngine;

public class Program
{
	/// <summary>
	/// Prints the lobby's state, then runs one frame per input line, stopping when input ends or a
	/// step reports that the game has quit.
	/// </summary>
	public static void Main ()
	{
		Console.WriteLine(Setup());
		string input;
		while ((input = Console.ReadLine()) != null)
		{
			string state = Step(input.Trim());
			if (state == null) return;
			Console.WriteLine(state);
		}
	}

	public static string Setup ()
	{
		// Open only marks the lobby as pending, so the level builders below are in place before
		// the frame at the end loads it.
		Engine.Open("robby");
		// Made before the first level loads, the advert prefab stays out of the levels until Game instantiates it.
		GameObject ad = new GameObject("ad");
		ad.AddComponent<FULLAD_GAME>();
		// Each builder runs inside Engine.Frame right after the object list is cleared, so the
		// objects it creates make up the whole level.
		Engine.levels["robby"] = () => {
			Robby_Script robby = new GameObject("Robby").AddComponent<Robby_Script>();
			robby.text_score = robby.gameObject.AddComponent<UILabel>();
		};
		Engine.levels["Game"] = () => {
			new GameObject("ADMOB").AddComponent<ADMOB_MAIN>();
			Game game = new GameObject("Game").AddComponent<Game>();
			game.UI_game = new GameObject("UI_game");
			game.text_score = game.UI_game.AddComponent<UILabel>();
			game.UI_pause = new GameObject("UI_pause");
			game.UI_gameover = new GameObject("UI_gameover");
			game.text_score2 = game.UI_gameover.AddComponent<UILabel>();
			game.text_score_max = game.UI_gameover.AddComponent<UILabel>();
			game.SCOREIMG = new GameObject[5];
			for (int i = 0; i < 5; i++)
			{
				game.SCOREIMG[i] = new GameObject("rank " + (i + 1));
				game.SCOREIMG[i].SetActive(false);
			}
			game.ad_ob = ad;
			Camera.main = new GameObject("Main Camera").AddComponent<Camera>();
			GameObject view = new GameObject("viewport");
			view.AddComponent<Camera>();
			UIViewport viewport = view.AddComponent<UIViewport>();
			viewport.topLeft = new Transform { position = new Vector3(100, 500, 0) };
			viewport.bottomRight = new Transform { position = new Vector3(300, 200, 0) };
		};
		Engine.Frame(KeyCode.None);
		return State();
	}

	// Returns the state after the frame, or null once the game has quit.
	public static string Step (string input)
	{
		// Numbers, "over" and "esc" are tried first. Any other word goes as a message to each
		// active object, over a copy of the list, because creating an object adds to that list
		// while it is being walked.
		int number;
		KeyCode key = KeyCode.None;
		if (int.TryParse(input, out number)) Game.score = number;
		else if (input == "over") Game.game_state = 9;
		else if (input == "esc") key = KeyCode.Escape;
		else foreach (GameObject o in Engine.objects.ToArray())
			if (o.activeSelf) o.SendMessage(input);
		Engine.Frame(key);
		return Engine.quit ? null : State();
	}

	static string State ()
	{
		// Gives one entry per active object in creation order, joined by " | ". Each entry is the
		// object's name, then each label's text and each camera's rect and orthographic size, as
		// in "Robby 7".
		string line = "";
		foreach (GameObject o in Engine.objects)
		{
			if (!o.activeSelf) continue;
			line += (line == "" ? "" : " | ") + o.name;
			foreach (Component c in o.components)
			{
				if (c is UILabel) line += " " + ((UILabel)c).text;
				Camera cam = c as Camera;
				// The invariant culture keeps a dot as the separator, and 0.### drops trailing
				// zeros, giving 0.333 or 0.5.
				if (cam) line += string.Format(CultureInfo.InvariantCulture, " ({0:0.###}, {1:0.###}, {2:0.###}, {3:0.###}) {4}",
					cam.rect.x, cam.rect.y, cam.rect.width, cam.rect.height, cam.orthographicSize);
			}
		}
		return line;
	}
}
