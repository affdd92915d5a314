/*
 * Counts total play time, loaded from and saved to PlayerPrefs "TempoJogo", as well as this
 * session's time. It resets the shared Speed to 1. Once the player's countdown reaches 2 or less,
 * it keeps the camera on the player's x.
 */
using UnityEngine;

public class GameEngine : MonoBehaviour {

	public GameObject Player;
	public GameObject MovCamera;
	public static float TotalTempoJogo;
	public static float ThisPlayTime;
	public static float Speed;
   
	void Start () {
		TotalTempoJogo = PlayerPrefs.GetFloat("TempoJogo");
		Speed = 1;
		ThisPlayTime = 0;
	}

	void Update () {
		TotalTempoJogo = TotalTempoJogo + Time.deltaTime;
		ThisPlayTime = ThisPlayTime + Time.deltaTime;
		if(Player.GetComponent<PlayerScript>().CountDownToCameraMovement <= 2){
			if(Player.transform.position.x != MovCamera.transform.position.x){
				// Camera y and z stay fixed at 0 and -20.
				MovCamera.transform.position = new Vector3(Player.transform.position.x, 0, -20);
			}
		}
	}

	void OnDisable(){
		PlayerPrefs.SetFloat("TempoJogo", TotalTempoJogo);
	}
}
