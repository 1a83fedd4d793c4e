using UnityEngine;

public class Robby_Script : MonoBehaviour {

	public UILabel text_score;


	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {



		// Rereads the best score every frame.
		text_score.text = ""+PlayerPrefs.GetInt ("score");

		// On Android, Escape is the back key.
		if (Input.GetKeyDown(KeyCode.Escape))
		{
			Application.Quit();
		}
	}



	void togame()
	{
		Application.LoadLevel ("Game");
	}

}
