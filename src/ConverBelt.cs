/*
 * Animates belt parts every frame: objects whose name contains "Cylin" spin about their Y axis,
 * while all others scroll their main texture vertically.
 */
using UnityEngine;

public class ConverBelt : MonoBehaviour {

	public float boltRotationSpeed;
	public float offsetMovementSpeed;

	public Renderer rend;

	
	
	// Use this for initialization
	void Start () {
        rend = GetComponent<Renderer>();
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (!gameObject.name.Contains("Cylin"))
        {
            // The offset grows with elapsed time, so the texture scrolls steadily.
            float offset = Time.time * offsetMovementSpeed;
            rend.material.SetTextureOffset("_MainTex", new Vector2(0, offset));
        }
        else
        {
            transform.Rotate(0, boltRotationSpeed, 0);
        }
       
    }
}
