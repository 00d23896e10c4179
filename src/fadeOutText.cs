/*
 * Fades the renderer's material out by lowering a cached color's alpha by 0.01 every frame.
 */
using UnityEngine;

public class fadeOutText : MonoBehaviour {

	private float fadeSpeed = 0.01f;

	private bool fadeIn = false;
	private bool fadeOut = false;

	private float maxAlpha = 1.0f;
	private float minAlpha = 0.0f;

	private Color color;

	void Awake(){
		color = GetComponent<Renderer> ().material.color;

	
	}
	// Use this for initialization
	void Start () {
		fadeOut = true;
	}
	
	// Update is called once per frame
	void Update () {
		if (fadeOut) {
			FadeOut ();
		}
		// Color is a struct, so the edited copy has to be assigned back to reach the material.
		GetComponent<Renderer> ().material.color = color;
	
	}

	void FadeOut() {
		color.a = color.a - fadeSpeed;
	}
}
