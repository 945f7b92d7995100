using UnityEngine;

public class GearRotation : MonoBehaviour {
	


	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}

	void FixedUpdate()
	{
		if (gameObject.name.Contains("gear"))
		{
			transform.Rotate(0, 2, 0);
		}
		// "gear2" also matches "gear", giving a net 1 degree per physics step.
		if(gameObject.name.Contains("gear2"))
		{
			transform.Rotate(0, -1, 0);
		}
	}
}
