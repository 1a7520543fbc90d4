using UnityEngine;

//Clase para mover la nave
public class TestController : MonoBehaviour
{

    private Vector3 move;

    // Start is called before the first frame update
    void Start()
    {
        move = this.transform.position;
        // y stays 0, so adding move changes only x and z.
        move.y = 0f;
    }

    // Update is called once per frame
    void Update()
    {
        //Movimiento de la nave
        move.x = Input.GetAxisRaw("Horizontal") * Time.deltaTime;
        // Raw input times deltaTime gives at most 1 unit per second on each axis.
        move.z = Input.GetAxisRaw("Vertical") * Time.deltaTime;
        this.transform.position += move;
    }

}
