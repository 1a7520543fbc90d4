using UnityEngine;

//Clase para destruir el panel del tutorial
public class TutorialController : MonoBehaviour
{   

    // Este es el método Start
    void Start() {
    }

    // El método Update
    void Update(){
        //Destruye el panel en el que te explican los aspectos básicos del juego al tocar la pantalla y empiezas a jugar
        if (Input.touchCount >= 1)
        {
            // Any touch, even a brief one, removes the whole panel object along with this script.
            Destroy(this.gameObject); 
        }
    }
}
