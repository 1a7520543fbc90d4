using UnityEngine;

public class Inicio : MonoBehaviour {
    public static bool disparoAutomatico;

	// Use this for initialization
	void Start () {
        // Saved as 1 when auto-fire is on.
        disparoAutomatico = PlayerPrefs.GetInt("disparoAutomatico") == 1;
	}
}
