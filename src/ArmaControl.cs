/*
 * Aims and fires a weapon from right-stick or mouse input on every physics step. The mouse axes
 * are read only when both stick axes are exactly zero. The input vector turns the weapon about its
 * Y axis and, while any input is non-zero, spawns a laser prefab once the shared timer reaches
 * speedShoot. With no input and Inicio.disparoAutomatico set, OnTriggerStay turns the weapon
 * toward an overlapping collider and fires instead. Both paths use the same timer, so they share
 * one fire rate.
 */
using UnityEngine;
using UnityStandardAssets.CrossPlatformInput;
    
    public class ArmaControl : MonoBehaviour
    {
        private float m_TurnAmount;
        private float m_ForwardAmount;
        public Transform laserShotPrefab;
        /// <summary>
        /// Seconds since the last shot. FixedUpdate advances it, and either firing path resets it
        /// to zero.
        /// </summary>
        private float timer;
        /// <summary>
        /// Minimum seconds between shots, checked by both the manual and the automatic firing
        /// paths.
        /// </summary>
        public float speedShoot = 0.12f;
        /// <summary>
        /// Last aim input. OnTriggerStay reads these to tell whether the player is aiming by hand.
        /// </summary>
        private float rh;
        private float rv;
        private Transform laser;



        // Use this for initialization
        void Start()
        {

        }
        void FixedUpdate()
        {
            rh = Input.GetAxisRaw("JoystickRightHorizontal");
            rv = -Input.GetAxisRaw("JoystickRightVertical");
            // The mouse is a fallback used only when the stick reads exactly zero on both axes, so
            // any stick deflection takes priority.
            if (rh == 0 && rv == 0)
            {
                rh = CrossPlatformInputManager.GetAxis("Mouse X");
                rv = CrossPlatformInputManager.GetAxis("Mouse Y");
            }

            timer += Time.deltaTime;

            // The vertical input becomes world Z and the horizontal input becomes world X.
            Vector3 move = rv * Vector3.forward + rh * Vector3.right;
            MoveWeapon(move);

            // Manual firing needs some input. With no input, firing is left to the automatic path
            // in OnTriggerStay.
            if (rh != 0 || rv != 0)
            {
                if (timer >= speedShoot)
                {
                    laser = Instantiate(laserShotPrefab, transform.position, transform.rotation);
                    timer = 0;
                }
            }
        }


        void OnTriggerStay(Collider other)
        {
            // Automatic firing needs the global flag, no manual aim this step and a ready timer.
            if (Inicio.disparoAutomatico)
            {
                if (rh == 0 && rv == 0)
                {
                    if (timer >= speedShoot)
                    {
                    
                        // Colliders tagged Arena or Player are never auto-targeted.
                        if (other.tag != "Arena" && other.tag != "Player")
                        {
                            Debug.Log("Disparo Automatico: " + other.tag);
                            transform.LookAt(other.gameObject.transform);
                            // Zeroing the x and z quaternion components drops the pitch from
                            // LookAt, so the weapon only turns about Y toward the target.
                            Quaternion r = transform.rotation;
                            r.z = 0;
                            r.x = 0;
                            transform.rotation = r;
                            laser = Instantiate(laserShotPrefab, transform.position, transform.rotation);
                            timer = 0;
                        }
                    }
                }
            }
        }


        private void MoveWeapon(Vector3 move)
        {
            // Clamps the input length to 1. For example, stick (1,1) has magnitude 1.41 and
            // becomes about (0.71,0.71).
            if (move.magnitude > 1f) move.Normalize();
            // Converting to local space makes the angle relative to the weapon's current facing.
            move = transform.InverseTransformDirection(move);
            // Atan2 gives the angle in radians, and zero input gives 0, so there is no turn. Local
            // (1,0) gives about 1.571, which turns the weapon about 15.7 degrees this step.
            m_TurnAmount = Mathf.Atan2(move.x, move.z);
            m_ForwardAmount = move.z;

            transform.Rotate(0, m_TurnAmount * 10, 0);
        }
    }
