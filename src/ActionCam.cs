/*
 * Each physics step casts a ray up to 10000 units along this object's forward axis. The first time
 * it hits an object whose name contains "Bottle" and whose vp_DamageHandler has insActionCam set,
 * it spawns the bullet prefab at the "cam"-tagged transform and targets that object.
 */
using UnityEngine;
using Exploder;

public class ActionCam : MonoBehaviour 
{

	RaycastHit hit;
	public GameObject bullet;

	bool once;

	public Transform BulletInsPoint;


	void Start () {
		once = true;
		BulletInsPoint = GameObject.FindGameObjectWithTag("cam").transform;
		
	}
	
	// Update is called once per frame
	void Update ()
    {
        
	}

    void FixedUpdate()
    {
		if(BulletInsPoint == null)
			BulletInsPoint = GameObject.FindGameObjectWithTag("cam").transform;

        Vector3 fwd = transform.TransformDirection(Vector3.forward);

        if (Physics.Raycast(transform.position, fwd, out hit, 10000) && hit.collider.gameObject.name.Contains("Bottle") && hit.collider.gameObject.GetComponent<vp_DamageHandler>().insActionCam && once )
        {
			
            GameObject bulletInstance = Instantiate(bullet, BulletInsPoint.position, Quaternion.identity);
			bulletInstance.GetComponent<ActionCamMover>().target = hit.collider.gameObject;
			// Limits this component to one bullet.
			once = false;
        }
    }
}
