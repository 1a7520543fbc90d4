using UnityEngine;

// clase para realiza el proceso de inclinar en eje X y Z del dron

public class PruebaRotar : MonoBehaviour
{

    /// <summary>
    /// Slerp moves a fraction deltaTime*5 of the remaining angle each frame, for example about
    /// 0.083 at 60 fps, so the tilt eases toward the target.
    /// </summary>
    private float smooth = 5f;
    /// <summary>
    /// Axis input in [-1, 1] gives a tilt of up to ±60 degrees on each axis.
    /// </summary>
    private float tiltAngle = 60f;

    //Se actualiza por cada cuadro del juego
    void Update()
    {
        //Se guarda la inclinacion segun el eje horizontal de entrada
        float tiltAroundZ = Input.GetAxis("Horizontal") * tiltAngle;
        //Se guarda la inclinacion segun el eje vertical de entrada
        float tiltAroundX = Input.GetAxis("Vertical") * tiltAngle;
        //Se guarda la rotacion objetivo en la variable target
        Quaternion target = Quaternion.Euler(tiltAroundX, 0, tiltAroundZ);
        //se interpola la rotacion actual hacia la rotacion objetivo
        transform.rotation = Quaternion.Slerp(transform.rotation, target, Time.deltaTime * smooth);
    }
}
