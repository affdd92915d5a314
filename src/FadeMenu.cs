/*
 * Button handlers for the first menu overlay, which keep its state in the PlayerPrefs key
 * VerificaSedobs.
 */
using UnityEngine;

public class FadeMenu : MonoBehaviour {

	public void PassaMenu(){
		PlayerPrefs.SetInt("VerificaSedobs", 1);
		PlayerPrefs.SetInt("ContagemPublicidade", 1);
		Application.LoadLevel("Main Menu");
	}
	 
	public void DestroiMenuInicio(){
		if(Application.loadedLevelName == "Main Menu"){
			// A missing key reads as 0, so the overlay is removed unless PassaMenu stored 1.
			if(PlayerPrefs.GetInt("VerificaSedobs") != 1){
				Destroy(gameObject);
			}
		}
	}
	 
	public void DestroiPrimeiroMenu(){
		PlayerPrefs.SetInt("VerificaSedobs", 2);
		Destroy(gameObject);
	}
}
