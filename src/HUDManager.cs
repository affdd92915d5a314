/*
 * Runs the HUD and per-scene setup, choosing behaviour by the loaded scene's name. Start picks
 * menu or in-game music, records visits to certain scenes as PlayerPrefs flags with a bump to
 * Achivment.WaitingAchieves, and shows scores. Button handlers toggle sound, pause and the quit
 * popup. The statics Points and InPause are shared with other scripts, which stop moving things
 * while InPause is true. Points is saved as "Score" on disable and read back in the gameover
 * scene.
 */
using UnityEngine;

public class HUDManager : MonoBehaviour {

	public static int Points;

	//Achivments variáveis
	public static bool AchiveFlash;
	public static bool AchiveBolt;
	public static bool AchiveBeatHiScore;
	public static bool AchiveComeBack;

	//Som variáveis
	public Sprite SSoundOn;
	public Sprite SSoundOff;
	public GameObject Sound;
	public static int SoundOn;
	public AudioClip MenusBackgroundMusic;
	public AudioClip InGameBackgroundMusic;

	//Pause variáveis
	public Sprite PauseButton;
	public Sprite PlayButton;
	public GameObject PausePlay;
	public static bool InPause;
	public GameObject Back;
	public GameObject QuitPopup;

	//Ponto variáveis
	public TextMesh PontosA;
	public TextMesh PontosP1;
	public TextMesh PontosP2;
	public TextMesh PontosP3;
	public TextMesh PontosP4;
	public TextMesh Ponto;
	public TextMesh Record;
	 
	void Start () {
		//Som
		Resources.UnloadUnusedAssets();
		// Defaults to 1, so sound is on when the key was never written.
		SoundOn = PlayerPrefs.GetInt("SoundOn", 1);
		if(SoundOn == 1){
			if(Application.loadedLevelName != "Road Sheep"){ 
				audio.clip = MenusBackgroundMusic;
			}else if(Application.loadedLevelName == "Road Sheep"){
				audio.clip = InGameBackgroundMusic;
			}
			audio.Play();
		}else if(SoundOn == 0){
			Sound.GetComponent<SpriteRenderer>().sprite = SSoundOff;
		}

		//Pause
		InPause = false;

		//Welvobex
		if(Application.loadedLevelName == "Main Menu"){
			PlayerPrefs.SetInt("VerificaPassaMainMenu", 1);
			Achivment.WaitingAchieves++;
		}

		//GameOver e Ads
		if(Application.loadedLevelName == "gameover"){
			// Only the exact value 5 requests the video; PassaMenu in FadeMenu sets this counter
			// to 1.
			if(PlayerPrefs.GetInt("ContagemPublicidade") == 5){
				Video.ShowVideo = true;
			}
			PlayerPrefs.SetInt("VerificaPassaGameOver", 1);
			Achivment.WaitingAchieves++;
		}else{
			// Every scene other than gameover asks for a video to be loaded.
			Video.LoadVideo = true;
		}
		 
		//Credits
		if(Application.loadedLevelName == "Credits"){
			PlayerPrefs.SetInt("VerificaPassaCredits", 1);
			Achivment.WaitingAchieves++;
		}

		//Trofeus
		if(Application.loadedLevelName == "Trofeus"){
			PlayerPrefs.SetInt("VerificaPassaTrofeus", 1);
			Achivment.WaitingAchieves++;
		}

		//LeaderBoard
		if(Application.loadedLevelName == "LeaderBoard"){
			PlayerPrefs.SetInt("VerificaPassaLeaderBoard", 1);
			Achivment.WaitingAchieves++;
		}

		//Historia
		if(Application.loadedLevelName == "welvobex"){
			if(PlayerPrefs.GetInt("Tutorial") == 1){
				AchiveComeBack = true;
				Achivment.WaitingAchieves++;
			}
		}

		//Ponto
		if(Application.loadedLevelName == "Road Sheep"){
			Points = 0;
			PontosA.text = "" + Points;
			PontosP1.text = "" + Points;
			PontosP2.text = "" + Points;
			PontosP3.text = "" + Points;
			PontosP4.text = "" + Points;
		}
		if(Application.loadedLevelName == "gameover"){
			// "Score" is written by OnDisable below.
			Ponto.text = "Lines: " + PlayerPrefs.GetInt("Score");
			Record.text = "Record: " + PlayerPrefs.GetInt("HiScore");
		}
	} 
	 
	//Sons
	public void SetSom(){
		if(SoundOn == 1){
			SoundOn = 0;
			PlayerPrefs.SetInt("SoundOn", 0);
			Sound.GetComponent<SpriteRenderer>().sprite = SSoundOff;
			audio.Pause();
		}else if(SoundOn == 0){
			SoundOn = 1;
			PlayerPrefs.SetInt("SoundOn", 1);
			Sound.GetComponent<SpriteRenderer>().sprite = SSoundOn;
			// While paused, the icon and the setting change, but music waits for resume.
			if(!InPause){
				if(Application.loadedLevelName != "Road Sheep"){ 
					audio.clip = MenusBackgroundMusic;
				}else if(Application.loadedLevelName == "Road Sheep"){
					audio.clip = InGameBackgroundMusic;
				} 
				audio.Play();
			}
		}
	}

	//Pause
	public void SetPause(){
		// Resuming always uses in-game music. Pausing hides the pause button, stops audio and
		// spawns the quit popup at z -9.
		if(InPause){
			InPause = false;
			PausePlay.SetActive(true);
			Video.LoadVideo = true;
			if(SoundOn == 1){
				audio.clip = InGameBackgroundMusic;
				audio.Play();
			}
		}else if(!InPause){
			Video.ShowVideo = true;
			InPause = true;
			PausePlay.SetActive(false);
			audio.Pause();
			Instantiate(QuitPopup, new Vector3(0, 0, -9), Quaternion.identity);
		}
	}

	//Quit
	public void SetQuit(){
		// Same toggle for the back button, but with menu music and the popup at z -7. Only in Main
		// Menu does the video flag follow the pause state.
		if(InPause){
			InPause = false;
			Back.SetActive(true);
			if(SoundOn == 1){
				audio.clip = MenusBackgroundMusic;
				audio.Play();
			}
			if(Application.loadedLevelName == "Main Menu"){
				Video.ShowVideo = false;
			}
		}else if(!InPause){
			InPause = true;
			Back.SetActive(false);
			audio.Pause();											
			Instantiate(QuitPopup, new Vector3(0, 0, -7), Quaternion.identity);
			if(Application.loadedLevelName == "Main Menu"){
				Video.ShowVideo = true;
			}
		} 
	} 

	//Pontos
	public void UpdateInGameScore(){
		Points++;
		PontosA.text = "" + Points;
		PontosP1.text = "" + Points;
		PontosP2.text = "" + Points;
		PontosP3.text = "" + Points;
		PontosP4.text = "" + Points; 
		// Each milestone fires once per run, at the exact point it is reached.
		if(Points == 1){
			Achivment.WaitingAchieves++;
		}
		if(Points == 5){
			Achivment.WaitingAchieves++;
		}
		if(Points == 10){
			// Flash needs 10 points within 20 seconds of this session; Bolt below needs 50 within
			// 60 seconds.
			if(GameEngine.ThisPlayTime <= 20f){
				AchiveFlash = true;
				Achivment.WaitingAchieves++;
			}
		}
		if(Points == 20){
			Achivment.WaitingAchieves++;
		}
		if(Points == 50){
			if(GameEngine.ThisPlayTime <= 60f){
				AchiveBolt = true;
				Achivment.WaitingAchieves++;
			}
		}
		if(Points == 100){
			Achivment.WaitingAchieves++;
		}
		if(Points == 1000){
			Achivment.WaitingAchieves++;
		}
		// Once past the record, every further point rewrites HiScore and bumps the counter. With
		// HiScore 12, points 13, 14 and onward each do so.
		if(Points > PlayerPrefs.GetInt("HiScore")){
			AchiveBeatHiScore = true;
			PlayerPrefs.SetInt("HiScore", Points);
			Achivment.WaitingAchieves++;
		}
		// Lifetime total across runs, kept in PlayerPrefs.
		int TotalPoints = PlayerPrefs.GetInt("TotalPoints");
		TotalPoints++;
		PlayerPrefs.SetInt("TotalPoints", TotalPoints);
		if(TotalPoints == 10000){
			Achivment.WaitingAchieves++;
		}
		if(TotalPoints == 100000){
			Achivment.WaitingAchieves++;
		}
		if(TotalPoints == 1000000){
			Achivment.WaitingAchieves++;
		}
	}

	//Salva
	void OnDisable(){
		PlayerPrefs.SetInt("Score", Points);
	}
}
