/*
 * Holds one leaderboard table row's text fields and avatar, and blanks the row on request.
 */
using UnityEngine;

public class Linhas : MonoBehaviour {
    public TextMesh rank;
    public TextMesh score;
    public TextMesh playerName;

    public GameObject avatar;

	void Awake() {
        // Gives this row's avatar its own copy of the material, so the texture set for this row
        // sits on a material of its own.
        avatar.GetComponent<Renderer>().material = new Material(avatar.GetComponent<Renderer>().material);
    }

    public void Disable() {
        // The row named Lugar1 also raises LeaderBoardScript.AuxiliarLogin.
        if (gameObject.name == "Lugar1")
        {
            LeaderBoardScript.AuxiliarLogin = true;
        }
        rank.text = string.Empty;
		score.text = string.Empty;
		playerName.text = string.Empty;
		avatar.GetComponent<Renderer>().enabled = false;
	}
}
