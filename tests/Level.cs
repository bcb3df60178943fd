using System.Collections.Generic;
using UnityEngine;

// Builds one level in code, as its scene would hold it, and sends Awake then Start as the engine does.
public class Level {
	public List<GameObject> objects = new List<GameObject> ();
	public List<GameObject> prefabs = new List<GameObject> ();
	public GameObject player;
	public PlayerATKAndDamage atk;
	public AdMobUIManager ads;
	public PauseButton pause;

	public Level () {
		Application.LoadLevel ("test");
		Application.quitAsked = false;
		BossLifeBar.lifeValue = 1;
		player = Add ("Player", "Player", 0, 0, 0);
		Add ("Weapon", "Untagged", 0, 1, 0).transform.parent = player.transform;
		player.AddComponent<PlayerMove> ();
		atk = player.AddComponent<PlayerATKAndDamage> ();
		ads = Add ("AdMobUIManager", "Untagged", 0, 0, 0).AddComponent<AdMobUIManager> ();
		pause = Add ("PauseButton", "Untagged", 0, 0, 0).AddComponent<PauseButton> ();
		pause.pauseButton = Add ("PausePanel", "Untagged", 0, 0, 0).AddComponent<TweenPosition> ();
		pause.pauseButton.to = new Vector3 (0, 10, 0);
	}

	public GameObject Add (string name, string tag, float x, float y, float z) {
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.position = new Vector3 (x, y, z);
		objects.Add (go);
		return go;
	}

	public GameObject Enemy<T> (string name, float x) where T : Behaviour, new() {
		GameObject prefab = Add (name, "SoulMonster", x, 0, 0);
		prefab.AddComponent<T> ();
		prefab.AddComponent<Animator> ();
		prefab.AddComponent<ATKAndDamage> ();
		prefabs.Add (prefab);
		return prefab;
	}

	public ATKAndDamage Boss (string name, float x, float y, float z) {
		return Add (name, "SoulBoss", x, y, z).AddComponent<ATKAndDamage> ();
	}

	public Level Start () {
		Add ("SpawnManager", "Untagged", 0, 0, 0).AddComponent<SpawnManager> ().enemyPrefabs = prefabs.ToArray ();
		foreach (GameObject go in objects.ToArray ())
			go.SendMessage ("Awake");
		foreach (GameObject go in objects.ToArray ())
			go.SendMessage ("Start");
		return this;
	}

	public static GameObject Clone (string name) {
		return GameObject.Find (name + "(Clone)");
	}
}
