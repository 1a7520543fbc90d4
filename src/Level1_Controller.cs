using UnityEngine;

public class Level1_Controller : MonoBehaviour {
    /// <summary>
    /// Static, so the wave managers read it; Start clears it for the level loaded next.
    /// </summary>
    public static bool PlayerDestoyed;
    public int nivel;
    GameObject player;

	// Use this for initialization
	void Start () {
        PlayerDestoyed = false;
        player = GameObject.FindGameObjectWithTag("Player");
	}
	
	// Update is called once per frame
	void Update () {
        // A destroyed player compares equal to null.
        if (!PlayerDestoyed && player == null)
        {
            PlayerDestoyed = true;
            ControlAds.nMuertes++;
            if (ScoreManager.score > PlayerPrefs.GetFloat("MaxPuntosNivel" + (nivel + 1)))
            {
                PlayerPrefs.SetFloat("MaxPuntosNivel" + (nivel + 1), ScoreManager.score);
            }
        }
	}
}
