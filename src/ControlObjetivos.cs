/*
 * Shows the current score objective and lights up to three stars as ScoreManager.score passes the
 * three thresholds in row nivel of ObjetivosNiveles.Nivel_Objetivo. Stars are only switched on
 * here, never back off.
 */
using UnityEngine;
using UnityEngine.UI;

public class ControlObjetivos : MonoBehaviour {
    public Image Estrella1_on, Estrella2_on, Estrella3_on;
    public Image Estrella1_off, Estrella2_off, Estrella3_off;
    public int nivel;
    public Text txtObjetivoActual;
    private float ObjetivoActual;

    // Use this for initialization

    void Start () {
        // The first objective shown is the first threshold.
        ObjetivoActual = ObjetivosNiveles.Nivel_Objetivo[nivel, 0];
	}
	
	// Update is called once per frame
	void Update () {
        txtObjetivoActual.text = "Objective: " + ObjetivoActual;
        // The checks run in order, so each met threshold moves the displayed objective to the next
        // one. After the third is met, the text keeps showing the third.
        if (ScoreManager.score >= ObjetivosNiveles.Nivel_Objetivo[nivel, 0])
        {
            Estrella1_on.enabled = true;
            Estrella1_off.enabled = false;
            ObjetivoActual = ObjetivosNiveles.Nivel_Objetivo[nivel, 1];
        } 
        if (ScoreManager.score >= ObjetivosNiveles.Nivel_Objetivo[nivel, 1])
        {
            Estrella2_on.enabled = true;
            Estrella2_off.enabled = false;
            ObjetivoActual = ObjetivosNiveles.Nivel_Objetivo[nivel, 2];
        }
        if (ScoreManager.score >= ObjetivosNiveles.Nivel_Objetivo[nivel, 2])
        {
            Estrella3_on.enabled = true;
            Estrella3_off.enabled = false;
        }
    }
}
