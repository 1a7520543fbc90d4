using UnityEngine;
public class ArmaAutomatica : MonoBehaviour
{
    public Transform target;

    // Use this for initialization
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Turns toward any collider that stays inside the trigger, whatever its tag, on every physics
    /// step.
    /// </summary>
    void OnTriggerStay(Collider other)
    {
            transform.LookAt(other.gameObject.transform);
            Debug.Log("entro el enemigo");
    }
}
