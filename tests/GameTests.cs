/*
 * Drives the game by typing lines through Program.Step and checks the state line each step
 * returns, the saved best score, the time scale and the advert lines. The constructor sends
 * console output into adverts, then loads the lobby and steps into the round with "togame", so
 * each test starts inside the round.
 */
using System;
using System.IO;
using UnityEngine;
using Xunit;

// The engine's state is static: one class. Each test starts in the round.
public class GameTests
{
	StringWriter adverts = new StringWriter();

	public GameTests ()
	{
		// This runs before Setup, so the banner line printed on entering the round is captured.
		Console.SetOut(adverts);
		Program.Setup();
		Program.Step("togame");
	}

	[Fact]
	public void LobbyShowsTheBestScoreOpensTheRoundAndQuits ()
	{
		PlayerPrefs.SetInt("score", 7);
		Assert.Equal("Robby 7", Program.Setup());
		Assert.Contains("Game | UI_game 0 | Main", Program.Step("togame"));
		Program.Setup();
		Assert.Null(Program.Step("esc"));
	}

	[Fact]
	public void PauseShowsOnlyItsPanelAndStopsTime ()
	{
		Assert.Contains("Game | UI_game 12 | Main", Program.Step("12"));
		Assert.Contains("Game | UI_pause | Main", Program.Step("topause"));
		Assert.Equal(0, Time.timeScale);
		Assert.Contains("Game | UI_game 12 | Main", Program.Step("toresume"));
		Assert.Equal(1, Time.timeScale);
	}

	/// <summary>
	/// The expected picture rises with the score: 1 below 10, 2 from 10 to 29, 3 from 30 to 69, 4
	/// from 70 to 119, and 5 from 120 up.
	/// </summary>
	[Theory]
	[InlineData(9, 9, 1)]
	[InlineData(10, 50, 2)]
	[InlineData(29, 29, 2)]
	[InlineData(30, 0, 3)]
	[InlineData(69, 0, 3)]
	[InlineData(70, 0, 4)]
	[InlineData(119, 0, 4)]
	[InlineData(120, 0, 5)]
	public void GameOverShowsScoreBestAndOneRankPicture (int score, int best, int rank)
	{
		PlayerPrefs.SetInt("score", best);
		Program.Step("" + score);
		// The best is kept as the larger of the two, so a score of 10 against a best of 50 still
		// shows 50.
		best = Math.Max(score, best);
		Assert.Contains("Game | UI_gameover " + score + " " + best + " | rank " + rank + " | Main", Program.Step("over"));
		Assert.Equal(best, PlayerPrefs.GetInt("score"));
	}

	[Fact]
	public void RestartLoadsAFreshRoundAndMainMenuTheLobby ()
	{
		PlayerPrefs.SetInt("score", 3);
		Program.Step("5");
		Program.Step("topause");
		Assert.Contains("Game | UI_game 0 | Main", Program.Step("torestart"));
		Assert.Equal(1, Time.timeScale);
		Assert.Equal("Robby 3", Program.Step("tomain"));
	}

	[Fact]
	public void EnteringTheRoundShowsTheBanner ()
	{
		Assert.Equal("banner SMART_BANNER at BOTTOM_CENTER\n", adverts.ToString());
	}

	[Fact]
	public void GameOverShowsTheInterstitialOnce ()
	{
		Program.Step("over");
		// Further frames after game over must not show the interstitial a second time.
		Program.Step("");
		Program.Step("");
		Assert.Equal("banner SMART_BANNER at BOTTOM_CENTER\ninterstitial YOUR_ADMOB_INTERSTITIAL_AD_UNIT_ID\n", adverts.ToString());
	}

	[Fact]
	public void ViewportCameraCoversItsCorners ()
	{
		// On the 800 by 600 screen, corners at x 100 to 300 and y 200 to 500 give 100/800 = 0.125,
		// 200/600 = 0.333, 200/800 = 0.25 and 300/600 = 0.5.
		Assert.Contains("viewport (0.125, 0.333, 0.25, 0.5) 0.5", Program.Step(""));
	}
}
