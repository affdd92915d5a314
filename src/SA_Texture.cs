/*
 * Copies the renderer's material on Awake, so the texture property changes mainTexture only on
 * this object.
 */
using UnityEngine;

public class SA_Texture : MonoBehaviour {
	
	// Use this for initialization
	 void Awake () {
		GetComponent<Renderer>().material = new Material(GetComponent<Renderer>().material);
	}

	public Texture texture {
		get {
			return GetComponent<Renderer>().material.mainTexture;
		} set {
			GetComponent<Renderer>().material.mainTexture = value;
		}
	}
}
