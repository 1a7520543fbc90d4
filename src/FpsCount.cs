using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class FpsCount : MonoBehaviour {

	Text text;
	float Fps;

	// Use this for initialization
	void Start () {
		text = GetComponent<Text> ();
		StartCoroutine (RecalculateFPS ());
	}
	
	IEnumerator RecalculateFPS(){

		while (true) {
			// Samples a single frame every 0.3 s. For example, a deltaTime of 0.02 shows 50.
			Fps = 1f / Time.deltaTime;
			yield return new WaitForSeconds (.3f);
		}

	}

	// Update is called once per frame
	void Update () {
		text.text = "FPS: " + Fps;
	}
}
