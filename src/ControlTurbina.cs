using UnityEngine;

public class ControlTurbina : MonoBehaviour {
    public float TurbinaSpeed = 800;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
        // The spin is frame-rate independent: TurbinaSpeed degrees per second around -z.
        transform.Rotate(Vector3.back * Time.deltaTime * TurbinaSpeed);
	}
}
