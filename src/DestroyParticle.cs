/*
 * Spawns one randomly chosen particle prefab as a child, then destroys itself and that child after
 * four seconds.
 */
using UnityEngine;

public class DestroyParticle : MonoBehaviour {

	public GameObject[] particleSys;

	void Start () {

		GameObject particle = Instantiate(particleSys[Random.Range(0, particleSys.Length)], transform.position, Quaternion.identity);
		particle.transform.parent = transform;
		Destroy(gameObject,4f);

	}
	
	void Update () {
		
	}
}
