/*
 * Positions one track marker for a score and shows or hides its sprite and avatar.
 */
using UnityEngine;

public class LinhasRoadSheep : MonoBehaviour {
    public SpriteRenderer CenaDoIvan;

    public GameObject avatar;

    void Awake() {
        avatar.GetComponent<Renderer>().material = new Material(avatar.GetComponent<Renderer>().material);
    }
    public void MexeCara(int ScoreInteiro) {
        CenaDoIvan.enabled = true;
        // x grows by 1.7 per point from -6.9, so a score of 2 gives -3.5; y and z stay fixed.
        transform.localPosition = new Vector3(-6.9f+ScoreInteiro*1.7f, 4.4f, -15);
    }
    public void Disable() {
        CenaDoIvan.enabled = false;
        avatar.GetComponent<Renderer>().enabled = false;
	}
}
