/*
 * Shows a loading canvas and loads a scene by build index asynchronously. A slider is updated with
 * normalized progress every frame until the load completes.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using UnityEngine.SceneManagement;

public class CargarNivel : MonoBehaviour {
    public Canvas PanelCarga;
    public Slider barra;
	// Use this for initialization
	void Start () {
        
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    public void cargarNivel(int nivel)
    {
        PanelCarga.enabled = true;
        StartCoroutine(CargarSincronizado(nivel));       
    }

    IEnumerator CargarSincronizado(int nivel) {
        AsyncOperation operation = SceneManager.LoadSceneAsync(nivel);
        while (!operation.isDone) {
            // Async progress stops at 0.9 until the scene activates, so dividing by 0.9 maps
            // loading to 0–1. Example: 0.45 shows as 0.5.
            float progress = Mathf.Clamp01(operation.progress / .9f);            
            barra.value = progress;
            yield return null;
        }
    }

}
