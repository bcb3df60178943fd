using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// Spawns each enemy prefab at start, where the prefab stands, and keeps the living enemies.
/// </summary>
public class SpawnManager : MonoBehaviour {
	public static SpawnManager _instance;
	public GameObject[] enemyPrefabs;
	public List<GameObject> enemyList = new List<GameObject> ();

	void Awake () {
		_instance = this;
	}

	void Start () {
		foreach (GameObject prefab in enemyPrefabs) {
			enemyList.Add ((GameObject)Instantiate (prefab, prefab.transform.position, prefab.transform.rotation));
		}
	}
}
