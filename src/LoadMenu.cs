/*
 * Each frame sets the leaderboard button's label and loading animation from LeaderBoardScript's
 * two static flags. It shows "Press to View" when AuxiliarConecta is false and an animated
 * "Loading" when AuxiliarLogin is true; otherwise the animation is hidden and the label blank.
 */
using UnityEngine;

public class LoadMenu : MonoBehaviour{
	
	public GameObject LoadAnim;
	public TextMesh Texto;
	  
	void Update () {
		if(!LeaderBoardScript.AuxiliarConecta){
			LoadAnim.GetComponent<Animator>().enabled = false;
			LoadAnim.GetComponent<SpriteRenderer>().enabled = false;
			Texto.text = "Press to View";
		}else if(LeaderBoardScript.AuxiliarLogin){
			LoadAnim.GetComponent<Animator>().enabled = true;
			LoadAnim.GetComponent<SpriteRenderer>().enabled = true;
			Texto.text = "Loading";
		}else{
			LoadAnim.GetComponent<Animator>().enabled = false;
			LoadAnim.GetComponent<SpriteRenderer>().enabled = false;
			Texto.text = "";
		}
	}
}
