using UnityEngine;

public class Propulsor : MonoBehaviour
{
    private ParticleSystem particulas;
    public bool propulsor_activo = false;
    private AudioSource sonido_propulsor;

    // Start is called before the first frame update
    void Start()
    {
        // Both components must be on the same GameObject, or Update fails on a null reference.
        particulas = GetComponent<ParticleSystem>();
        sonido_propulsor = GetComponent<AudioSource>();
    }

    // Update is called once per frame
    void Update()
    {
        // This is checked every frame, so whatever sets propulsor_activo controls particles and
        // sound with no extra calls.
        if(propulsor_activo == true){
            particulas.enableEmission = true;
            sonido_propulsor.mute = false;
        }else{
            particulas.enableEmission = false;
            sonido_propulsor.mute = true;
        }
    }
}
