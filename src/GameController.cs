/*
 * Keeps the list of live boats. One second after start it adopts the boats already in the scene
 * and tops the list up to startNumBoats. After that, Update adds one boat every spawnFrequency
 * seconds, up to numBoats. Cancel restarts by destroying boats and sailors and resetting the
 * player, Exit quits, and boats remove themselves through OnBoatDestroyed.
 */
using UnityEngine;
using System.Collections.Generic;

public class GameController : MonoBehaviour {

	public SnakeController player;
	public BoatController boatPrefab;
	public int numBoats = 6;
	public int startNumBoats = 2;
	List<BoatController> boats;
	public LevelBounds levelBounds;
	public float spawnFrequency = 6f;
	float lastSpawnTime;

	void Start () 
	{
		Invoke("DelayedRestart", 1f);
	}

	void DelayedRestart()
	{
		Restart(true);
	}

	void Restart(bool first = false)
	{
		Clear();

		// A fresh list means that removals from OnDestroy of the boats just cleared land on a list
		// that no longer holds them.
		boats = new List<BoatController>();
		SailorController[] sailors = FindObjectsOfType<SailorController>();
		foreach(SailorController s in sailors)
		{
			Destroy(s.gameObject);
		}

		if(first)
		{
			// Only the first round adopts boats placed in the scene, because later rounds have
			// already destroyed them.
			BoatController[] inScene = FindObjectsOfType<BoatController>();
			foreach(BoatController b in inScene)
			{
				b.game = this;
				boats.Add(b);
			}
		}

		while(boats.Count < startNumBoats)
		{
			SpawnBoat();
		}

		player.Restart();
	}

	void SpawnBoat()
	{
		BoatController b = GameObject.Instantiate(boatPrefab);
		b.transform.position = levelBounds.GetRandomInBounds(-0.5f);
		b.transform.rotation = Quaternion.Euler(0, 0, Random.Range(0, 360));
		b.game = this;
		boats.Add(b);
	}

	void Clear()
	{
		if(boats != null)
		{
			foreach(BoatController b in boats)
			{
				Destroy(b.gameObject);
			}
		}
	}


	void Update () {
		if(Input.GetButtonDown("Cancel"))
		{
			Restart();
		}

		if(Input.GetButtonDown("Exit"))
		{
			Application.Quit();
		}

		// Until the first Restart, boats is null, so this check also keeps Update from reading it
		// during the first second.
		if(Time.time - lastSpawnTime < spawnFrequency)
			return;

		if(boats.Count < numBoats)
		{
			SpawnBoat();
		}

		lastSpawnTime = Time.time;
	}

	public void OnBoatDestroyed(BoatController boat)
	{
		boats.Remove(boat);
	}
}
