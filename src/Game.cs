/*
 * Drives the game scene's panels from the static game_state. Each frame, Update shows the play
 * panel with the live score in state 0 and the pause panel in state 1. In state 9 it runs the
 * game-over steps once: it spawns ad_ob, stores a new best score in PlayerPrefs and lights one
 * rank image. topause and toresume freeze and restore time, and torestart and tomain reset it
 * before loading a scene.
 */
using UnityEngine;

public class Game : MonoBehaviour {

	//开始标记
	private bool firstover;

	/// <summary>
	/// Public static, so any script can switch the state, and Update reads it every frame; states 2
	/// and 4 change nothing.
	/// </summary>
	public static int game_state;

	public static int score;

	public GameObject UI_game;
	public GameObject UI_pause;
	public GameObject UI_gameover;



	public UILabel text_score;
	public UILabel text_score2;
	public UILabel text_score_max;

	public GameObject ad_ob;

	public GameObject[] SCOREIMG;

	// Use this for initialization
	void Start () {

		game_state = 0;
		firstover = false;

		score = 0;

	}
	
	// Update is called once per frame
	void Update () {
		switch (game_state) {
			
		case 0:
			UI_game.SetActive(true);
			UI_pause.SetActive(false);
			UI_gameover.SetActive(false);

			text_score.text = ""+score;

			break;

		case 1:

			//游戏暂停界面
			UI_game.SetActive(false);
			UI_pause.SetActive(true);
			UI_gameover.SetActive(false);
			break;

		case 2:
			break;
	
		case 4:
			break;

		case 9:
			// Without this flag, the ad object and rank image would be spawned again on every
			// frame that the state stays 9.
			if (!firstover)
			{
				Instantiate(ad_ob);


				UI_game.SetActive(false);
				UI_pause.SetActive(false);
				UI_gameover.SetActive(true);

				//进入游戏过后，判断成绩，把成绩进行存储
				if (score>=PlayerPrefs.GetInt("score"))
				{
					// A tie also saves, and a missing key reads as 0, so the first finished game
					// always stores its score.
					PlayerPrefs.SetInt("score",score);
				}

				text_score2.text = ""+score;
				text_score_max.text = ""+PlayerPrefs.GetInt("score");

				// Rank bands are under 10, 10-29, 30-69, 70-119 and 120 up, so a score of 45
				// lights SCOREIMG[2]; the array needs five entries.
				if (score<10)
				{
					SCOREIMG[0].SetActive(true);

				}else if (score>=10 && score<30)
				{
					SCOREIMG[1].SetActive(true);
				}else if (score>=30 && score<70)
				{
					SCOREIMG[2].SetActive(true);
				}else if (score>=70 && score<120)
				{
					SCOREIMG[3].SetActive(true);
				}else if (score>=120)
				{
					SCOREIMG[4].SetActive(true);
				}

				firstover = true;
			}
			break;
			}
	}

	//游戏暂停界面的按钮处理
	void topause()
	{
		// A time scale of 0 freezes time-based motion, but Update still runs, so the pause panel
		// still appears.
		Time.timeScale = 0;
		game_state = 1;
	}

	void torestart()
	{
		// Time.timeScale is global and outlives scene loads, so a paused game would reload frozen
		// unless it is reset first.
		Time.timeScale = 1;
		Application.LoadLevel ("Game");
	}


	void tomain()
	{
		Time.timeScale = 1;
		Application.LoadLevel ("robby");
	}

	void toresume()
	{
		Time.timeScale = 1;
		game_state = 0;
	}
}
