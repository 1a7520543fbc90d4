/*
 * Sets up the level-select screen once at startup. Each level's saved best score is compared with
 * its three thresholds in ObjetivosNiveles.Nivel_Objetivo, where row index = level − 1 and columns
 * hold stars 1–3. Level 1's stars are always evaluated. Level n+1 is unlocked when level n's best
 * reaches level n's first threshold. Unlocking swaps the button sprite, enables the button, shows
 * the three Off stars, and then evaluates that level's own stars. Each unlock depends only on the
 * previous level's saved best. When a condition fails, nothing is changed, so buttons and stars
 * keep their scene state.
 */
using UnityEngine;
using UnityEngine.UI;

public class DesbloquearNiveles : MonoBehaviour {
    /// <summary>
    /// Star images per level. In N{level}E{star}, Off is the empty star and On the earned star.
    /// </summary>
    public Image N1E1_Off, N1E2_Off, N1E3_Off, N1E1_On, N1E2_On, N1E3_On;
    public Image N2E1_Off, N2E2_Off, N2E3_Off, N2E1_On, N2E2_On, N2E3_On;
    public Image N3E1_Off, N3E2_Off, N3E3_Off, N3E1_On, N3E2_On, N3E3_On;
    public Image N4E1_Off, N4E2_Off, N4E3_Off, N4E1_On, N4E2_On, N4E3_On;
    public Image N5E1_Off, N5E2_Off, N5E3_Off, N5E1_On, N5E2_On, N5E3_On;
    public Image N6E1_Off, N6E2_Off, N6E3_Off, N6E1_On, N6E2_On, N6E3_On;
    public Image N7E1_Off, N7E2_Off, N7E3_Off, N7E1_On, N7E2_On, N7E3_On;
    public Image N8E1_Off, N8E2_Off, N8E3_Off, N8E1_On, N8E2_On, N8E3_On;
    /// <summary>
    /// Buttons for levels 2 to 8. Level 1 has no button here.
    /// </summary>
    public Button ButtonL2, ButtonL3, ButtonL4, ButtonL5, ButtonL6, ButtonL7, ButtonL8;
    /// <summary>
    /// Sprites that replace each locked button image when that level unlocks.
    /// </summary>
    public Sprite N2_Habilitado, N3_Habilitado, N4_Habilitado, N5_Habilitado, N6_Habilitado, N7_Habilitado, N8_Habilitado;
    /// <summary>
    /// Best scores per level. A missing PlayerPrefs key reads as 0, so on a fresh start no star
    /// lights unless a threshold is 0 or below.
    /// </summary>
    private float MaxPuntosN1, MaxPuntosN2, MaxPuntosN3, MaxPuntosN4, MaxPuntosN5, MaxPuntosN6, MaxPuntosN7, MaxPuntosN8;
    // Use this for initialization
    void Start () {
        // Keys MaxPuntosNivel1 to MaxPuntosNivel8 must match the keys used where best scores are
        // saved.
        MaxPuntosN1 = PlayerPrefs.GetFloat("MaxPuntosNivel1");
        MaxPuntosN2 = PlayerPrefs.GetFloat("MaxPuntosNivel2");
        MaxPuntosN3 = PlayerPrefs.GetFloat("MaxPuntosNivel3");
        MaxPuntosN4 = PlayerPrefs.GetFloat("MaxPuntosNivel4");
        MaxPuntosN5 = PlayerPrefs.GetFloat("MaxPuntosNivel5");
        MaxPuntosN6 = PlayerPrefs.GetFloat("MaxPuntosNivel6");
        MaxPuntosN7 = PlayerPrefs.GetFloat("MaxPuntosNivel7");
        MaxPuntosN8 = PlayerPrefs.GetFloat("MaxPuntosNivel8");
        /* ------------------------------  NIVEL 1 -------------------------------*/
        //Mostrar de acuerdo al maximo puntaje del nivel 1
        if (MaxPuntosN1 >= ObjetivosNiveles.Nivel_Objetivo[0,0])
        {
            // For each earned star, the Off image is hidden and the On image shown.
            N1E1_Off.enabled = false;
            N1E1_On.enabled = true;
        }
        // Example: with row 0 = 100, 200, 300 and a saved best of 250, stars 1 and 2 light, star 3
        // stays off, and level 2 unlocks.
        if (MaxPuntosN1 >= ObjetivosNiveles.Nivel_Objetivo[0, 1])
        {
            N1E2_Off.enabled = false;
            N1E2_On.enabled = true;
        }
        if (MaxPuntosN1 >= ObjetivosNiveles.Nivel_Objetivo[0, 2])
        {
            N1E3_Off.enabled = false;
            N1E3_On.enabled = true;
        }
        // This uses the same test as level 1's first star, so earning that star is what unlocks
        // level 2.
        if (MaxPuntosN1 >= ObjetivosNiveles.Nivel_Objetivo[0, 0])
        {            
            // Swapping the sprite and enabling the button are both needed to show the unlocked
            // state and accept clicks.
            ButtonL2.GetComponent<Image>().sprite = N2_Habilitado;
            ButtonL2.enabled = true;
            // The Off stars are shown first so any star not earned below stays visible as empty.
            N2E1_Off.enabled = true;
            N2E2_Off.enabled = true;
            N2E3_Off.enabled = true;
            // Level 2's stars use row 1.
            if (MaxPuntosN2 >= ObjetivosNiveles.Nivel_Objetivo[1, 0])
            {
                N2E1_Off.enabled = false;
                N2E1_On.enabled = true;
            }
            if (MaxPuntosN2 >= ObjetivosNiveles.Nivel_Objetivo[1, 1])
            {
                N2E2_Off.enabled = false;
                N2E2_On.enabled = true;
            }
            if (MaxPuntosN2 >= ObjetivosNiveles.Nivel_Objetivo[1, 2])
            {
                N2E3_Off.enabled = false;
                N2E3_On.enabled = true;
            }
        }


        /* ------------------------------  NIVEL 2 -------------------------------*/
        //Mostrar de acuerdo al maximo puntaje del nivel 2
        if (MaxPuntosN2 >= ObjetivosNiveles.Nivel_Objetivo[1, 0])
        {
            // Level 3 unlocks on level 2's first threshold (row 1, column 0).
            ButtonL3.GetComponent<Image>().sprite = N3_Habilitado;
            ButtonL3.enabled = true;
            N3E1_Off.enabled = true;
            N3E2_Off.enabled = true;
            N3E3_Off.enabled = true;
            // Level 3's own stars use row 2.
            if (MaxPuntosN3 >= ObjetivosNiveles.Nivel_Objetivo[2, 0])
            {
                N3E1_Off.enabled = false;
                N3E1_On.enabled = true;
            }
            if (MaxPuntosN3 >= ObjetivosNiveles.Nivel_Objetivo[2, 1])
            {
                N3E2_Off.enabled = false;
                N3E2_On.enabled = true;
            }
            if (MaxPuntosN3 >= ObjetivosNiveles.Nivel_Objetivo[2, 2])
            {
                N3E3_Off.enabled = false;
                N3E3_On.enabled = true;
            }
        }


        /* ------------------------------  NIVEL 3 -------------------------------*/
        //Mostrar de acuerdo al maximo puntaje del nivel 3
        if (MaxPuntosN3 >= ObjetivosNiveles.Nivel_Objetivo[2, 0])
        {
            // Level 4 unlocks on level 3's best against row 2, column 0.
            ButtonL4.GetComponent<Image>().sprite = N4_Habilitado;
            ButtonL4.enabled = true;
            N4E1_Off.enabled = true;
            N4E2_Off.enabled = true;
            N4E3_Off.enabled = true;
            // Level 4's stars use row 3.
            if (MaxPuntosN4 >= ObjetivosNiveles.Nivel_Objetivo[3, 0])
            {
                N4E1_Off.enabled = false;
                N4E1_On.enabled = true;
            }
            if (MaxPuntosN4 >= ObjetivosNiveles.Nivel_Objetivo[3, 1])
            {
                N4E2_Off.enabled = false;
                N4E2_On.enabled = true;
            }
            if (MaxPuntosN4 >= ObjetivosNiveles.Nivel_Objetivo[3, 2])
            {
                N4E3_Off.enabled = false;
                N4E3_On.enabled = true;
            }
        }

        /* ------------------------------  NIVEL 4 -------------------------------*/
        //Mostrar de acuerdo al maximo puntaje del nivel 4
        if (MaxPuntosN4 >= ObjetivosNiveles.Nivel_Objetivo[3, 0])
        {
            // Level 5 unlocks on level 4's best against row 3, column 0.
            ButtonL5.GetComponent<Image>().sprite = N5_Habilitado;
            ButtonL5.enabled = true;
            N5E1_Off.enabled = true;
            N5E2_Off.enabled = true;
            N5E3_Off.enabled = true;
            // Level 5's stars use row 4.
            if (MaxPuntosN5 >= ObjetivosNiveles.Nivel_Objetivo[4, 0])
            {
                N5E1_Off.enabled = false;
                N5E1_On.enabled = true;
            }
            if (MaxPuntosN5 >= ObjetivosNiveles.Nivel_Objetivo[4, 1])
            {
                N5E2_Off.enabled = false;
                N5E2_On.enabled = true;
            }
            if (MaxPuntosN5 >= ObjetivosNiveles.Nivel_Objetivo[4, 2])
            {
                N5E3_Off.enabled = false;
                N5E3_On.enabled = true;
            }
        }

        /* ------------------------------  NIVEL 5 -------------------------------*/
        //Mostrar de acuerdo al maximo puntaje del nivel 5
        if (MaxPuntosN5 >= ObjetivosNiveles.Nivel_Objetivo[4, 0])
        {
            // Level 6 unlocks on level 5's best against row 4, column 0.
            ButtonL6.GetComponent<Image>().sprite = N6_Habilitado;
            ButtonL6.enabled = true;
            N6E1_Off.enabled = true;
            N6E2_Off.enabled = true;
            N6E3_Off.enabled = true;
            // Level 6's stars use row 5.
            if (MaxPuntosN6 >= ObjetivosNiveles.Nivel_Objetivo[5, 0])
            {
                N6E1_Off.enabled = false;
                N6E1_On.enabled = true;
            }
            if (MaxPuntosN6 >= ObjetivosNiveles.Nivel_Objetivo[5, 1])
            {
                N6E2_Off.enabled = false;
                N6E2_On.enabled = true;
            }
            if (MaxPuntosN6 >= ObjetivosNiveles.Nivel_Objetivo[5, 2])
            {
                N6E3_Off.enabled = false;
                N6E3_On.enabled = true;
            }
        }

        /* ------------------------------  NIVEL 6 -------------------------------*/
        //Mostrar de acuerdo al maximo puntaje del nivel 6
        if (MaxPuntosN6 >= ObjetivosNiveles.Nivel_Objetivo[5, 0])
        {
            // Level 7 unlocks on level 6's best against row 5, column 0.
            ButtonL7.GetComponent<Image>().sprite = N7_Habilitado;
            ButtonL7.enabled = true;
            N7E1_Off.enabled = true;
            N7E2_Off.enabled = true;
            N7E3_Off.enabled = true;
            // Level 7's stars use row 6.
            if (MaxPuntosN7 >= ObjetivosNiveles.Nivel_Objetivo[6, 0])
            {
                N7E1_Off.enabled = false;
                N7E1_On.enabled = true;
            }
            if (MaxPuntosN7 >= ObjetivosNiveles.Nivel_Objetivo[6, 1])
            {
                N7E2_Off.enabled = false;
                N7E2_On.enabled = true;
            }
            if (MaxPuntosN7 >= ObjetivosNiveles.Nivel_Objetivo[6, 2])
            {
                N7E3_Off.enabled = false;
                N7E3_On.enabled = true;
            }
        }

        /* ------------------------------  NIVEL 7 -------------------------------*/
        //Mostrar de acuerdo al maximo puntaje del nivel 7
        if (MaxPuntosN7 >= ObjetivosNiveles.Nivel_Objetivo[6, 0])
        {
            // Level 8 unlocks on level 7's best against row 6, column 0. Since level 8 is last,
            // its stars need no further unlock.
            ButtonL8.GetComponent<Image>().sprite = N8_Habilitado;
            ButtonL8.enabled = true;
            N8E1_Off.enabled = true;
            N8E2_Off.enabled = true;
            N8E3_Off.enabled = true;
            // Level 8's stars use row 7, the last row read.
            if (MaxPuntosN8 >= ObjetivosNiveles.Nivel_Objetivo[7, 0])
            {
                N8E1_Off.enabled = false;
                N8E1_On.enabled = true;
            }
            if (MaxPuntosN8 >= ObjetivosNiveles.Nivel_Objetivo[7, 1])
            {
                N8E2_Off.enabled = false;
                N8E2_On.enabled = true;
            }
            if (MaxPuntosN8 >= ObjetivosNiveles.Nivel_Objetivo[7, 2])
            {
                N8E3_Off.enabled = false;
                N8E3_On.enabled = true;
            }
        }
    }	
}
