// The start: does the Unity engine's part for one level, as its scene would hold it (builds the
// objects, sends Awake then Start, moves the player, calls the handlers), and prints what each
// step did, read from the objects themselves.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public static class Program {
	static List<GameObject> level = new List<GameObject> ();

	static GameObject Add (string name, string tag, float x, float z) {
		GameObject go = new GameObject (name);
		go.tag = tag;
		go.transform.position = new Vector3 (x, 0, z);
		level.Add (go);
		return go;
	}

	static GameObject Enemy<T> (string name, float x, float z) where T : Behaviour, new() {
		GameObject prefab = Add (name, "SoulMonster", x, z);
		prefab.AddComponent<T> ();
		prefab.AddComponent<Animator> ();
		prefab.AddComponent<ATKAndDamage> ();
		return prefab;
	}

	static string Hp (ATKAndDamage who) {
		return who == null ? "gone" : who.hp.ToString ();
	}

	static string Enemies () {
		return "enemies " + string.Join (", ", SpawnManager._instance.enemyList.Select (go => go.name + " hp " + go.GetComponent<ATKAndDamage> ().hp));
	}

	public static void Main () {
		GameObject player = Add ("Player", "Player", -10, 0);
		Add ("Sword", "Untagged", -10, 1).transform.parent = player.transform;
		PlayerMove move = player.AddComponent<PlayerMove> ();
		PlayerATKAndDamage atk = player.AddComponent<PlayerATKAndDamage> ();
		atk.attackDistance = 3;
		atk.hitClip = atk.swordClip = new AudioClip ();
		Add ("SpawnManager", "Untagged", 0, 0).AddComponent<SpawnManager> ().enemyPrefabs = new[] {
			Enemy<SoulMonster> ("enemyMan001", -1, 0), Enemy<Archer> ("Archer", 0, -2),
			Enemy<SoulMonster> ("enemyMan001", -6, 0), Enemy<Archer> ("Archer", 0, -6) };
		ATKAndDamage magician = Add ("Magician", "SoulBoss", 0, 2.5f).AddComponent<ATKAndDamage> ();
		ATKAndDamage glassesMan = Add ("Glasses Man_M", "SoulBoss", 2, 0).AddComponent<ATKAndDamage> ();
		AdMobUIManager ads = Add ("AdMobUIManager", "Untagged", 0, 0).AddComponent<AdMobUIManager> ();
		PauseButton pause = Add ("PauseButton", "Untagged", 0, 0).AddComponent<PauseButton> ();
		pause.pauseButton = Add ("PausePanel", "Untagged", 0, -5).AddComponent<TweenPosition> ();
		pause.pauseButton.from = pause.pauseButton.transform.position;
		foreach (GameObject go in level.ToArray ())
			go.SendMessage ("Awake");
		foreach (GameObject go in level.ToArray ())
			go.SendMessage ("Start");
		Func<string> bosses = () => "; Magician hp " + Hp (magician) + ", Glasses Man_M hp " + Hp (glassesMan) + ", boss bar " + BossLifeBar.lifeValue;
		Func<string> acting = () => "player moves " + move.enabled + ", " + string.Join (", ", SpawnManager._instance.enemyList.Select (go => go.name + " animator " + go.GetComponent<Animator> ().enabled));
		Func<string> panel = () => "pause panel at z " + pause.pauseButton.transform.position.z + "; ";
		Console.WriteLine ("level start: " + Enemies () + "; banner hidden " + ads.bannerHidden);

		player.transform.position = new Vector3 (0, 0, 0);
		player.SendMessage ("Update");
		Vector3 facing = player.transform.forward;
		Console.WriteLine ("near Glasses Man_M: player faces (" + facing.x + ", " + facing.y + ", " + facing.z + ")");
		atk.AttackA ();
		Console.WriteLine ("AttackA: " + Enemies () + bosses ());
		atk.AttackB ();
		Console.WriteLine ("AttackB: " + Enemies () + bosses ());
		atk.AttackRange ();
		int effects = GameObject.FindGameObjectsWithTag ("Untagged").Count (go => go.name == "Of Swords(Clone)");
		Console.WriteLine ("AttackRange: " + Enemies () + bosses () + "; Of Swords effects " + effects);
		pause.OnPauseButtonClick ();
		Console.WriteLine ("pause: interstitials " + ads.interstitialsShown + "; " + panel () + acting ());
		pause.OnNoButtonClick ();
		Console.WriteLine ("resume: " + panel () + acting ());
		pause.OnSelectButtonClick ();
		Console.WriteLine ("level select: level " + Application.loadedLevelName + ", player gone " + (player == null));
		pause.OnYesButtonClick ();
		Console.WriteLine ("quit: asked " + Application.quitAsked);
	}
}
