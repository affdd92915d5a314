using UnityEngine;

/// <summary>
/// Routes the back key and the first touch of each frame. Each raycast mask selects a single layer,
/// and the layers are checked in a fixed order. PressDone keeps a touch already handled from also
/// reaching the tutorial, start and play layers.
/// </summary>
public class oClick : MonoBehaviour
{
	//Verifica o Drag da Tela, mostra onde comecou e onde acabou o movimento
	float DistanciaYInicio;
	float DistanciaYFim;
	float DragDistance;

	public static bool AchiveStar;
	public static bool AchiveNorman;

	//The GO obj for happens the popup
	public GameObject Popup;

	public HUDManager TheGameHUDManager;

	public LeaderBoardScript TabelaDePontos;

	public Login LoginB;
	/// <summary>
	/// begin the game and set the coordinates DragY to 0;
	/// </summary>
	void Start ()
	{
		DistanciaYInicio = 0;
		DistanciaYFim = 0;
		AchiveStar = false;
		AchiveNorman = false;
	}
	
	void Update ()
	{
		//When the key Escape is pressed
		if (Input.GetKeyDown (KeyCode.Escape)) {
			//Go to the Menu
			if (Application.loadedLevelName == "gameover" || Application.loadedLevelName == "Trofeus" || Application.loadedLevelName == "Credits" || Application.loadedLevelName == "LeaderBoard") { 
				Application.LoadLevel ("Main Menu");
			}
		}
		
		// While paused, Escape does nothing in Main Menu and Road Sheep.
		if (Input.GetKeyDown (KeyCode.Escape) && !HUDManager.InPause) {
			if (Application.loadedLevelName == "Main Menu") {
				TheGameHUDManager.SetQuit ();
			}
			if (Application.loadedLevelName == "Road Sheep") {
				TheGameHUDManager.SetPause ();
			}
		}
		
		if (Input.touchCount > 0) {
			if (Input.GetTouch (0).phase == TouchPhase.Began) {	
				Vector3 mousePosition = Camera.main.ScreenToWorldPoint (new Vector3 (Input.GetTouch (0).position.x, Input.GetTouch (0).position.y, -20));
				//Touch === A cada press verifico se existe algo com o colider daquele tipo
				bool PressDone = false;
				//Popup filtro
				RaycastHit2D Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 16);
				if (Hit.collider != null) {
					// After the scene's quit or pause call the popup is destroyed. Any hit on this
					// layer counts as handled.
					if (Hit.collider.gameObject.name == "popup(Clone)") {
						if (Application.loadedLevelName == "Main Menu") {
							TheGameHUDManager.SetQuit ();
						}
						if (Application.loadedLevelName == "Road Sheep") {
							TheGameHUDManager.SetPause ();
						}
						Destroy (Hit.collider.gameObject);
					} else if (Hit.collider.gameObject.name == "certo") {
						if (Application.loadedLevelName == "Main Menu" || Application.loadedLevelName == "gameover" || Application.loadedLevelName == "Road Sheep") {
							Application.Quit ();
						}
					}
					PressDone = true;
				}
		
				//Se der press no botao Som (fica tocando Press) verifico se nao esta no player dead	
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 12);
				if (Hit.collider != null) {
					if (Hit.collider.gameObject.name == "Sound") {
						// Sound works everywhere except in Road Sheep while the player is dead.
						if (!PlayerScript.Dead || Application.loadedLevelName != "Road Sheep") {
							TheGameHUDManager.SetSom ();
							PressDone = true;
						}
					}
			
					if (Hit.collider.gameObject.name == "Pause" && !PlayerScript.Dead) {
						TheGameHUDManager.SetPause ();
						PressDone = true;
					} else if (Hit.collider.gameObject.name == "Credits") {
						Application.LoadLevel ("Credits");
						PressDone = true;	
					} else if (Hit.collider.gameObject.name == "LeaderBoard") {
						Application.LoadLevel ("LeaderBoard");
						PressDone = true;	
					} else if (Hit.collider.gameObject.name == "Achievements") {
						Application.LoadLevel ("Trofeus");
						PressDone = true;	
					} else if (Hit.collider.gameObject.name == "Home") {
						if (Application.loadedLevelName != "Main Menu") {
							Application.LoadLevel ("Main Menu");
							PressDone = true;	
						} else {
							// PressDone stays false here, so the lower layers still get this
							// touch.
							TheGameHUDManager.SetQuit ();
						}
					} else if (Hit.collider.gameObject.name == "Option") {
						Hit.collider.gameObject.GetComponent<OptionBotton> ().CarregaBotao ();
						PressDone = true;	
					}
				}
		
				//If you touch the tutorial, it does everything (create a object, destroy the tutorial...)
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 18);
				if (Hit.collider != null && !PressDone) {
					Hit.collider.gameObject.GetComponent<TutorialScript> ().TuturialPress ();
					PressDone = true;
				}
			
			
				//Start and dont paused the main menu
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 13);
				// Walking starts only for an unused touch, outside pause, once the tutorial is
				// finished or was skipped.
				if (Hit.collider != null && !PressDone && !HUDManager.InPause && TutorialScript.PodeAndar) {
					PlayerScript.Anda = true;
				}
			
				//Here its the Achivements List
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 14);
				// This ignores PressDone. Ending the touch clears it.
				if (Hit.collider != null) {
					MoveAchivments.Press = true;
				}
			
				//Its the web page of my multipromotion project!
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 15);
				if (Hit.collider != null) {
					if (Hit.collider.gameObject.name == "Site") {
						Application.OpenURL ("http://www.examplestudio.example/");
					} else if (Hit.collider.gameObject.name == "Gplus") {
						Application.OpenURL ("http://plus.google.com/100000000000000000000/");
					} else if (Hit.collider.gameObject.name == "Facebook") {
						Application.OpenURL ("http://www.facebook.com/examplestudio/");
					} else if (Hit.collider.gameObject.name == "Estrela") {
						AchiveStar = true;
						// Every tap adds one more waiting achievement, even on repeat taps.
						Achivment.WaitingAchieves++;
						Application.OpenURL ("market://details?id=cantina.examplestudio.estradaovelha&hl=en-EN");
					} else if (Hit.collider.gameObject.name == "Norman") {
						AchiveNorman = true;
						Achivment.WaitingAchieves++;
						Application.OpenURL ("market://details?id=com.examplestudio.eggame&hl=en-EN");
					}
				}
			
				//Login Button in Leaderboard
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 17);
				if (Hit.collider != null) {
					LoginB.LoginCarregado ();
					// Marking the touch handled keeps the layer below from also loading Road Sheep
					// on the same tap.
					PressDone = true;
				}
			
				//Leader Board
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 19);
				if (Hit.collider != null && !PressDone && !HUDManager.InPause) {
					Application.LoadLevel ("Road Sheep");
				}
			
				//Leader Board, Filtros, Global e Friends
				Hit = Physics2D.Raycast (mousePosition, transform.forward, 100, 1 << 20);
				if (Hit.collider != null) {
					if (Hit.collider.gameObject.name == "World") {
						TabelaDePontos.ShowGlobal ();
					} else if (Hit.collider.gameObject.name == "Friends") {
						TabelaDePontos.ShowFriends ();
					} else if (Hit.collider.gameObject.name == "Today") {
						TabelaDePontos.ShowDay ();
					} else if (Hit.collider.gameObject.name == "All Time") {
						TabelaDePontos.ShowAllTime ();
					} else if (Hit.collider.gameObject.name == "SendHigthScore") {
						TabelaDePontos.SendHiScore ();
						// Removing the button allows one send per scene load.
						Destroy (Hit.collider.gameObject);
					}
				}
			
				//Dont move the map in tap

				DistanciaYInicio = mousePosition.y;
				// Both ends start at the touch point, so a plain tap gives zero drag.
				DistanciaYFim = mousePosition.y;
			
			}
			//Move achievement wall
			if (Input.GetTouch (0).phase == TouchPhase.Moved && Application.loadedLevelName == "Trofeus") {
				Vector3 PosicaoAux = Input.GetTouch (0).position;
				PosicaoAux.z = -20;
				Vector3 PosicaoTouch = Camera.main.ScreenToWorldPoint (PosicaoAux);
				// Start is moved up every frame, so this is the movement since the last frame, not
				// since touch began.
				DragDistance = Mathf.Abs (PosicaoTouch.y - DistanciaYInicio);
				//Verificacao de device, para nao ser muito sencivel nos tablets faco essa verificacao
				if (DragDistance > 0.4f) {
					DistanciaYFim = PosicaoTouch.y;
					MoveAchivments.DragSide = (Mathf.Sign (DistanciaYFim - DistanciaYInicio)) * 0.6f;
					MoveAchivments.DragSpeed = DragDistance * 0.9f;
				} else {
					MoveAchivments.DragSide = 0;
					MoveAchivments.DragSpeed = 0;
				}
				DistanciaYInicio = DistanciaYFim;
			}
		
			// Lifting the finger stops the wall and clears both drag points.
			if (Input.GetTouch (0).phase == TouchPhase.Ended || Input.GetTouch (0).phase == TouchPhase.Canceled) {
				MoveAchivments.Press = false;
				DistanciaYInicio = 0;
				DistanciaYFim = 0;
			}
		}
	}
}
