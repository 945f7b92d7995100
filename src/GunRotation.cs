/*
 * Turns the object one degree about its local Y axis each frame.
 */
using UnityEngine;

public class GunRotation : MonoBehaviour
{
	

	
	void Start()
	{

	}

	
	void Update()
	{

		transform.Rotate(0, -1, 0);
	}
}
