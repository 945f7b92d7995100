/*
 * Sets the shared game-over flag and its own static fall flag when this object hits one whose name
 * contains "Polygon_Reduction_3_1".
 */
using UnityEngine;

public class FallDown : MonoBehaviour {
    public static bool falldown;
    void Start () {
        falldown = false;
	}
	
	// Update is called once per frame
	void Update ()
    {
        
    }
    
    void OnCollisionEnter(Collision Col)
    {
        if(Col.gameObject.name.Contains("Polygon_Reduction_3_1"))
        {
            General.gameOver = true;
            falldown = true;
        }
    }
}
