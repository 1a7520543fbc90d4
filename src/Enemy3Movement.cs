/*
 * Gives the object one random horizontal push at start, then spins it about its local Z axis every
 * frame.
 */
using UnityEngine;

public class Enemy3Movement : MonoBehaviour {

    private Vector3 currentPosition;
    private  float x_speed;
    private float z_speed;
    private Vector3 rotar;
    private Rigidbody m_RigidBody;
    private Vector3 speed;

    // Use this for initialization
    void Start () {
        currentPosition = transform.position;
        // With int arguments, Random.Range returns an integer from -15 to 14, so each force
        // component is a multiple of 30 from -450 to 420. A component can be 0.
        x_speed = Random.Range(-15, 15);
        z_speed = Random.Range(-15, 15); 

        m_RigidBody = GetComponent<Rigidbody>();
        speed.z = 30*z_speed;
        speed.x = 30*x_speed; 
        m_RigidBody.AddForce(speed);

    }
	
	// Update is called once per frame
	void Update () {        
        // The object turns 2 degrees per frame, not scaled by time, so at 60 frames per second it
        // turns 120 degrees per second.
        rotar.z = 2;
        transform.Rotate(rotar);
	}
}
