using UnityEngine;

public class TutorialScript : MonoBehaviour
{

	public Sprite FirstTutorial;
	public Sprite SecondTutorial;
	public static int TutorialFlag;
	int Tutorial;
	bool ClickTutorial;

	public SpriteRenderer TutorialImagem;

	bool VerificaTutorialImagem;

	public static bool PodeAndar;
	//FIRST SITUATION OF THIS SCRIPT
	void Start ()
	{
		PodeAndar = false;
		ClickTutorial = false;
		VerificaTutorialImagem = false;
		//Gets if you already played the game for the first time.
		TutorialFlag = PlayerPrefs.GetInt ("Tutorial");

		// Any stored value other than 1, including the 0 returned when the key was never saved,
		// shows the tutorial.
		if (TutorialFlag != 1) {
			Tutorial = 0;
		} else {
			PodeAndar = true;

			//If yes destroy the GameObject =D
			Destroy (this.gameObject);
		}		
	}

	// Update is called once per frame
	void Update ()
	{	
		//If dont paused
		if (!HUDManager.InPause) {
			//First and Second Tutorial Images
			if (Tutorial <= 1) {
				// Each press moves one step. The second press sets 2, and the next unpaused frame
				// unlocks play without another touch.
				if (ClickTutorial) {
					Tutorial++;
					ClickTutorial = false;
				}
			}
			//Last Image that dont do anything, because its just for touch for start the game, and works if you didnt done this before
			else if (Tutorial == 2) {
				PodeAndar = true;
				Tutorial++;
				PlayerPrefs.SetInt ("Tutorial", 1);
				TutorialFlag = 1;
				Destroy (this.gameObject);
			}
		
			if (Tutorial == 0) {
				// The toggle makes each sprite be assigned once, not every frame.
				if (!VerificaTutorialImagem) {
					VerificaTutorialImagem = true;
					TutorialImagem.sprite = FirstTutorial;
				}
			} else if (Tutorial == 1) {
				if (VerificaTutorialImagem) {
					VerificaTutorialImagem = false;
					TutorialImagem.sprite = SecondTutorial;
				}
			}
		}
	}

	//When the object is touched
	public void TuturialPress ()
	{
		// The flag is only consumed in Update, so a press made during pause waits until it ends.
		ClickTutorial = true;
	}
}
