/*
 * Exposes a static text property that looks up the scene's SA_StatusBar on each access. Reads
 * return the title text, or empty if no bar exists; writes set both title and shadow, or do
 * nothing.
 */
using UnityEngine;

public class SA_StatusBar : MonoBehaviour {
	

	public TextMesh title;
	public TextMesh shadow;

	public static string text	{
		get {
			SA_StatusBar bar = FindObjectOfType<SA_StatusBar>();
			if(bar == null) {
				return string.Empty;
			} else {
				return bar.title.text;
			}
		} set {
			SA_StatusBar bar = FindObjectOfType<SA_StatusBar>();
			if(bar == null) {
				return;
			} else {
				bar.SetText(value);
			}
		
		}
	}

	public void SetText(string text) {
		title.text = text;
		shadow.text = text;
	}


}
