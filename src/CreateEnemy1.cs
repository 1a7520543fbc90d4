/*
 * Plays a strike effect at this object's position. A line starts 200 units above and descends to
 * the object while a light fades in, and the object is destroyed after 2 seconds.
 */
using UnityEngine;

public class CreateEnemy1 : MonoBehaviour {   
    private Light luz;
    private float intencidad = 0;
    private LineRenderer line;
    private Vector3 startPosition;
    private Vector3 endPosition;
    // Use this for initialization
	void Start () {
        // Destruction is timed and does not depend on the animation finishing.
        Destroy(gameObject, 2);
        startPosition = transform.position;
        endPosition = transform.position;
        startPosition.y += 200;
        endPosition.y += 200;
        luz = GetComponent<Light>();
        line = GetComponent<LineRenderer>();
        luz.intensity = 0;
        line.SetPosition(0, startPosition);
        line.SetPosition(1, startPosition);
    }
	
	// Update is called once per frame
	void Update () {        
        // The upper end descends first at 150 units per second, which takes about 1.33 s for 200
        // units. Only then does the other end follow at 300 units per second.
        if (startPosition.y >= transform.position.y)
        {
            startPosition.y -= 150 * Time.deltaTime;
        }else if(endPosition.y >= transform.position.y)
        {
            endPosition.y -= 300 * Time.deltaTime;
        }
        // The light brightens by 2 per second only after the first end reaches the object.
        if (startPosition.y <= transform.position.y)
        {
            intencidad += 2*Time.deltaTime;
        }
        // The line's point 0 is the end that moves second and point 1 the end that moves first.
        line.SetPosition(1, startPosition);
        line.SetPosition(0, endPosition);
        luz.intensity = intencidad;
    }
}
