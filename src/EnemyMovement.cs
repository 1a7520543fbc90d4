/*
 * Makes an enemy chase the Player-tagged object on the NavMesh and destroy it with an explosion on
 * contact. It adds puntos to ScoreManager.score whenever the enemy is destroyed.
 */
using UnityEngine;
using UnityEngine.AI;

public class EnemyMovement : MonoBehaviour {
	GameObject player;
	NavMeshAgent nav;
public Transform explosionEffect;
public int puntos;

	void Awake () {
		player = GameObject.FindGameObjectWithTag ("Player");
		nav = GetComponent <NavMeshAgent> ();
	}
	
	void Update () {
		if (player != null) {
				nav.SetDestination (player.transform.position);
		}
	}

void OnDestroy() {
	ScoreManager.score += puntos;
}

void OnCollisionEnter(Collision other) {
	if (player == other.gameObject) {
		Destroy (player);	
		Instantiate (explosionEffect, transform.position, transform.rotation);
			}
	}
}
