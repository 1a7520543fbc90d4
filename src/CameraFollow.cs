/*
 * Moves and tilts the camera smoothly to follow a target on each physics step. The offset comes
 * from the camera's placement in the scene. It is captured in Start before the camera is raised
 * 2000 units, so the first steps bring the camera down to the target. When the target's z drops
 * below -10, both the tilt and the position shift in proportion to the target's z.
 */
using UnityEngine;

public class CameraFollow : MonoBehaviour {
	public Transform target;
	public float smoothing = 5f;
    public float x = 70;
    private float InclinacionCamaraInicial = 75f;
    private float SeguimientoCamaraInicial = -10f;
	
	Vector3 offset;
    private Quaternion tmpRotar;
    private Vector3 temporal;
	
	void Start () {
		// Must run before the lift below, or the offset would include the extra 2000 units.
		offset = transform.position - target.position;
        temporal = transform.position;
        temporal.y+=2000;
        this.transform.position = temporal;
    }

	void  FixedUpdate (){
        Debug.Log("transform.rotation.eulerAngles.x:" + this.transform.rotation.eulerAngles.x + "tmpRotar.eulerAngles.x: " + tmpRotar.eulerAngles.x);
        if (target != null)
        {
            if (target.position.z < SeguimientoCamaraInicial)
            {
                // The tilt falls as z drops. Example: at z = -20 the tilt is 75 + (-30 × 0.2) = 69
                // degrees.
                Quaternion rot = Quaternion.Euler(InclinacionCamaraInicial + (target.position.z + SeguimientoCamaraInicial) * 0.2f, transform.rotation.eulerAngles.y, transform.rotation.eulerAngles.z);
                transform.rotation = Quaternion.Slerp(transform.rotation, rot, 5 * Time.deltaTime);
            }
            else
            {
                transform.rotation = Quaternion.Slerp(transform.rotation, Quaternion.Euler(InclinacionCamaraInicial, 0, 0), 5 * Time.deltaTime);
            }
        }

        if (target != null)
        {
            Vector3 targetCamPos;
            if (target.position.z < SeguimientoCamaraInicial)
            {
                // The camera is pushed further along z. Example: at z = -20 the z is -20 + (-30 ×
                // 0.5) = -35 before the offset is added.
                targetCamPos = new Vector3(target.position.x, target.position.y, target.position.z + (target.position.z + SeguimientoCamaraInicial) * 0.5f) + offset;
            }
            else
            {
                targetCamPos = target.position + offset;
            }

            // Each step covers smoothing × deltaTime of the remaining distance. For example, 5 ×
            // 0.02 = 10%.
            transform.position = Vector3.Lerp(transform.position, targetCamPos, smoothing * Time.deltaTime);
        }
	}
}
