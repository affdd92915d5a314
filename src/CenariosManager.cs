/*
 * Moves this backdrop 17 units right, at y 0 and z 10, once the player is 31.3 units past it.
 */
using UnityEngine;

public class CenariosManager : MonoBehaviour {
  
	void Update () {
		if(!PlayerScript.Dead && !HUDManager.InPause){
			if(PlayerScript.PlayerTransform.position.x >= transform.position.x + 31.3f){
				transform.position = new Vector3(transform.position.x + 17, 0, 10);
			}
		}
	}
}
