/*
 * Moves a spawned car vertically at GameEngine.Speed units per second, upward for tag CarUp and
 * downward for CarDown. Movement halts while the player is dead or the game is paused. A car
 * passing y 5.9 or -5.9 reappears at the opposite edge. Once it is more than 10.5 units left of
 * the player, it is destroyed.
 */
using UnityEngine;

public class CarScript : MonoBehaviour {

	private bool DirectionDown;
	void Start(){
		if(gameObject.tag == "CarUp"){
			DirectionDown = false;
		}else if(gameObject.tag == "CarDown"){
			DirectionDown = true;
		}
	}

	//Execução
	void Update(){
		if(!PlayerScript.Dead && !HUDManager.InPause){
			if(DirectionDown){
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y - (GameEngine.Speed * Time.deltaTime), gameObject.transform.position.z);
			}else{
				gameObject.transform.position = new Vector3(gameObject.transform.position.x, gameObject.transform.position.y + (GameEngine.Speed * Time.deltaTime), gameObject.transform.position.z);
			}
			if(gameObject.transform.position.y >= 5.9f || gameObject.transform.position.y <= -5.9f){
				if(gameObject.tag == "CarUp"){
					gameObject.transform.position = new Vector3(gameObject.transform.position.x, -5.9f, gameObject.transform.position.z);
				}else if(gameObject.tag == "CarDown"){
					gameObject.transform.position = new Vector3(gameObject.transform.position.x, 5.9f, gameObject.transform.position.z);
				}
			}
		}
		// This check runs even while dead or paused.
		if(transform.position.x < PlayerScript.PlayerTransform.position.x - 10.5f){
			Destroy(gameObject);
		}
	}
}
