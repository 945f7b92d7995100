/*
 * Drives a spawned bullet toward its target as a slow-motion shot: shortly after spawning it swaps
 * the main camera for InternalCam and slows time, then homes in each physics step. On hitting a
 * bottle it scores, explodes the bottle, and later restores the main camera and normal time.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class ActionCamMover : MonoBehaviour 
{


	public GameObject target;
	public static bool notOver = false;

	public GameObject MainCam,Bullet;

	public GameObject InternalCam;
	bool moveMent;

	// Use this for initialization
	void Start () 
	{
		notOver = true;
		moveMent = true;
		MainCam = GameObject.FindGameObjectWithTag("MainCamera");
		StartCoroutine(StartMovement());
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Turns off collisions between layer 10 and the Default layer for the whole scene, not
		// just this object.
		Physics.IgnoreLayerCollision (10, 0);
	}

	void FixedUpdate()
	{
		if(Bullet != null)
		Bullet.transform.Rotate(0,0,40);

		if(moveMent)
		{
			notOver = true;
			transform.LookAt(target.transform);
			// Moves at 18 units per second of scaled time; target must already be set by whoever
			// spawned this object.
			transform.position = Vector3.MoveTowards(transform.position, target.transform.position,Time.deltaTime * 18);
		}

	}
	void OnCollisionEnter(Collision col)
	{
		if(col.gameObject.name.Contains("Bottle"))
		{
			moveMent = false;
				print ("InYOYO");
				vp_DamageHandler.Counter += 1;

			ScoreManager.score += 10;
				print (vp_DamageHandler.Counter);
				col.gameObject.GetComponent<Exploder.Examples.ExplodeAllObjects>().CallExplodObject();
				Bullet.SetActive(false);
			GetComponent<Rigidbody>().isKinematic = true;
                General.gameComplete = true;
				StartCoroutine(ActivateCamera());

				
			} 
	}

	IEnumerator StartMovement()
	{
		yield return new WaitForSeconds(0.2f);
		InternalCam.SetActive(true);
		MainCam.GetComponent<Camera>().enabled = false;
		MainCam.SetActive(false);
		Time.timeScale = 0.2f;
	}
	IEnumerator ActivateCamera()
	{
		// This is scaled time, so at the 0.2 time scale set in StartMovement it lasts about 5 real
		// seconds.
		yield return new WaitForSeconds(1);
		gameObject.SetActive(false);
		MainCam.GetComponent<Camera>().enabled = true;
		MainCam.SetActive(true);
		Time.timeScale = 1.0f;
	}



}
