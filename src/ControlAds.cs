using UnityEngine;

public class ControlAds : MonoBehaviour {

    /// <summary>
    /// These are static so the death count lasts across scenes. At this many deaths the ad script
    /// shows an interstitial and resets it.
    /// </summary>
    public static int maxMuertesIntersticial = 4;
    public static int nMuertes;
    public static int VideoNivel5Mostrado;
    // Use this for initialization
    void Start () {
        // A missing key reads as 0.
        VideoNivel5Mostrado = PlayerPrefs.GetInt("VideoNivel5Mostrado");
        Debug.Log("VideoNivel5Mostrado: " + VideoNivel5Mostrado);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
