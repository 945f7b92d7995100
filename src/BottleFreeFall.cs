/*
 * Spawns random bottle prefabs at the spawn points in waves: the first when Timer runs out, then
 * every 8 seconds. The wave size is chosen from the loaded level's name.
 */
using UnityEngine;
using Exploder;

public class BottleFreeFall : MonoBehaviour 
{

	public float Timer = 3f;

	public GameObject[] SpawnPoints;
	public GameObject[] Bottles;

	public bool _fall;

	public int j;

	void Start () 
	{
		// Each wave uses spawn points 0 to j, so level "12" spawns 6 bottles; SpawnPoints needs at
		// least j + 1 entries.
		if(Application.loadedLevelName == "12")
			j = 5;
		if(Application.loadedLevelName == "18")
			j = 8;
		if(Application.loadedLevelName == "25")
			j = 10;
		if(Application.loadedLevelName == "35")
			j = 12;
		if(Application.loadedLevelName == "45")
			j = 14;
		if(Application.loadedLevelName == "55")
			j = 16;
		if(Application.loadedLevelName == "60")
			j = 19;

	}
	
	// Update is called once per frame
	void Update () 
	{
		if(Timer >= 0)
			Timer -= Time.deltaTime;
		if(Timer <= 0)
		{
			for (int i = 0; i <= j;i++)
			{
				Instantiate(Bottles[Random.Range(0,Bottles.Length)], SpawnPoints[i].transform.position, SpawnPoints[i].transform.rotation);
				Timer = 8f;
			}

		}

	}
	void FixedUpdate()
	{
		
	}


}
