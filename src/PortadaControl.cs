using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class PortadaControl : MonoBehaviour
{
    private float time = 0;
    private int CargaPrimeraVez = 0;

    // Start is called before the first frame update
    void Start()
    {
        // GetInt returns 0 for a missing key, so any value other than 1 is treated as the first
        // launch.
        CargaPrimeraVez = PlayerPrefs.GetInt("CargaPrimeraVez");
        if (CargaPrimeraVez != 1)
        {
            // The flag is set first, so the defaults below are written only once and never
            // overwrite later settings or scores.
            PlayerPrefs.SetInt("CargaPrimeraVez", 1);
        //Carga inicial de las opciones del menu de configuración y las puntuaciones máximas
        PlayerPrefs.SetFloat("volumenMusica", 1f);
        PlayerPrefs.SetFloat("volumenEfectos", 1f);
        PlayerPrefs.SetInt("disparoAutomatico", 1);
        PlayerPrefs.SetInt("Audio", 1);
            // Best scores are stored as floats, one key per level from 1 to 8.
            PlayerPrefs.SetFloat("MaxPuntosNivel1", 0);
            PlayerPrefs.SetFloat("MaxPuntosNivel2", 0);
            PlayerPrefs.SetFloat("MaxPuntosNivel3", 0);
            PlayerPrefs.SetFloat("MaxPuntosNivel4", 0);
            PlayerPrefs.SetFloat("MaxPuntosNivel5", 0);
            PlayerPrefs.SetFloat("MaxPuntosNivel6", 0);
            PlayerPrefs.SetFloat("MaxPuntosNivel7", 0);
            PlayerPrefs.SetFloat("MaxPuntosNivel8", 0);
            //Resetear el número de vídeos mostrados en 0
            PlayerPrefs.SetInt("VideoNivel5Mostrado", 0);
        }
    }

    // Update is called once per frame
    void Update()
    {
        time += Time.deltaTime;
        // The title screen stays for 2 seconds, then loads the scene at build index 1.
        if(time >= 2f)
        {
            SceneManager.LoadScene(1);
        }
    }
}
