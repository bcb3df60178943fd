using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior (DisableTestParallelization = true)]

// One test for each thing the scripts do, then the rules those rest on.
public class JobTests {

	static ATKAndDamage Health (string prefabName) {
		return Level.Clone (prefabName).GetComponent<ATKAndDamage> ();
	}

	static Level PausableLevel () {
		Level level = new Level ();
		level.Enemy<SoulMonster> ("enemyMan001", 1);
		level.Enemy<Archer> ("Archer", 3);
		return level;
	}

	// The player's movement, then each enemy clone's script and animator.
	static bool[] Acting (Level level) {
		GameObject man = Level.Clone ("enemyMan001"), archer = Level.Clone ("Archer");
		return new[] { level.player.GetComponent<PlayerMove> ().enabled,
			man.GetComponent<SoulMonster> ().enabled, man.GetComponent<Animator> ().enabled,
			archer.GetComponent<Archer> ().enabled, archer.GetComponent<Animator> ().enabled };
	}

	[Fact]
	public void LevelStartSpawnsEachPrefabAndHidesTheBanner () {
		Level level = PausableLevel ().Start ();
		Assert.Equal (new[] { "enemyMan001(Clone)", "Archer(Clone)" }, SpawnManager._instance.enemyList.Select (go => go.name));
		Assert.Equal (3, SpawnManager._instance.enemyList[1].transform.position.x);
		Assert.True (level.ads.bannerHidden);
	}

	[Fact]
	public void PauseShowsAnAdAndStopsThePlayerAndEnemies () {
		Level level = PausableLevel ().Start ();
		level.pause.OnPauseButtonClick ();
		Assert.Equal (1, level.ads.interstitialsShown);
		Assert.Equal (10, level.pause.pauseButton.transform.position.y);
		Assert.Equal (new[] { false, false, false, false, false }, Acting (level));
	}

	[Fact]
	public void ResumeEnablesAllThatPauseDisabled () {
		Level level = PausableLevel ().Start ();
		level.pause.OnPauseButtonClick ();
		level.pause.OnNoButtonClick ();
		Assert.Equal (0, level.pause.pauseButton.transform.position.y);
		Assert.Equal (new[] { true, true, true, true, true }, Acting (level));
	}

	[Fact]
	public void PauseTouchesOnlyTheTwoCloneNamesAndSkipsADestroyedEnemy () {
		Level level = PausableLevel ();
		SoulMonster other = level.Add ("Golem(Clone)", "SoulMonster", 5, 0, 0).AddComponent<SoulMonster> ();
		level.Start ();
		SoulMonster killed = Level.Clone ("enemyMan001").GetComponent<SoulMonster> ();
		level.pause.OnPauseButtonClick ();
		Assert.True (other.enabled);
		killed.GetComponent<ATKAndDamage> ().TakeDamage (100);
		level.pause.OnNoButtonClick ();
		Assert.False (killed.enabled);
		Assert.True (Level.Clone ("Archer").GetComponent<Archer> ().enabled);
	}

	[Fact]
	public void QuitAsksTheApplicationToQuit () {
		new Level ().Start ().pause.OnYesButtonClick ();
		Assert.True (Application.quitAsked);
	}

	[Fact]
	public void LevelSelectLoadsItAndClearsTheLevel () {
		Level level = new Level ().Start ();
		level.pause.OnSelectButtonClick ();
		Assert.Equal ("levelSelect", Application.loadedLevelName);
		Assert.True (level.player == null);
	}

	[Fact]
	public void PlayerTurnsToFaceTheGlassesManOnlyWhenNear () {
		Level level = new Level ();
		ATKAndDamage boss = level.Boss ("Glasses Man_M", 3, 2, 0);
		level.Start ();
		level.player.SendMessage ("Update");
		Assert.Equal (new Vector3 (1, 0, 0), level.player.transform.forward);
		boss.transform.position = new Vector3 (0, 0, -6);
		level.player.SendMessage ("Update");
		Assert.Equal (new Vector3 (1, 0, 0), level.player.transform.forward);
	}

	[Fact]
	public void NormalAttackHitsTheNearestEnemyInReachAndACloserBoss () {
		Level level = PausableLevel ();
		ATKAndDamage iceMan = level.Boss ("monster_iceMan", 0, 0, 0.5f);
		level.Start ();
		level.atk.AttackA ();
		Assert.Equal (50, Health ("enemyMan001").hp);
		Assert.Equal (100, Health ("Archer").hp);
		Assert.Equal (50, iceMan.hp);
		Assert.Equal (0.975, BossLifeBar.lifeValue, 5);
	}

	[Fact]
	public void NormalAttackOnASoulBossTargetFacesItsChild () {
		Level level = new Level ();
		GameObject golem = level.Enemy<SoulMonster> ("Golem", 1);
		golem.tag = "SoulBoss";
		level.Add ("Head", "Untagged", 0, 0, -1).transform.parent = golem.transform;
		level.Start ();
		level.atk.AttackA ();
		Assert.Equal (50, Health ("Golem").hp);
		Assert.Equal (new Vector3 (0, 0, -1), level.player.transform.forward);
	}

	[Fact]
	public void HeavyAttackHitsTheNearestEnemyAndNoBossBeyondItButStrongMan () {
		Level level = new Level ();
		level.Enemy<SoulMonster> ("enemyMan001", 1);
		level.Enemy<Archer> ("Archer", 1.5f);
		ATKAndDamage magician = level.Boss ("Magician", 0, 0, 1.5f);
		ATKAndDamage strongMan = level.Boss ("Strong Man", 0, 0, -1.5f);
		level.Start ();
		level.atk.AttackB ();
		Assert.Equal (20, Health ("enemyMan001").hp);
		Assert.Equal (100, Health ("Archer").hp);
		Assert.Equal (100, magician.hp);
		Assert.Equal (50, strongMan.hp);
		Assert.Equal (0.915, BossLifeBar.lifeValue, 5);
	}

	[Fact]
	public void AreaAttackHitsAllInReachAndKillsTwoEnemiesInOneCall () {
		Level level = new Level ();
		level.Enemy<SoulMonster> ("enemyMan001", 1);
		level.Enemy<Archer> ("Archer", -1);
		level.Enemy<SoulMonster> ("Skeleton", 5);
		ATKAndDamage magician = level.Boss ("Magician", 0, 0, 1.5f);
		ATKAndDamage glassesMan = level.Boss ("Glasses Man_M", 0, 0, -1.5f);
		level.Start ();
		List<GameObject> spawned = SpawnManager._instance.enemyList.ToList ();
		level.atk.AttackRange ();
		Assert.Equal (new[] { spawned[2] }, SpawnManager._instance.enemyList);
		Assert.True (spawned[0] == null && spawned[1] == null && magician == null);
		Assert.Equal (100, Health ("Skeleton").hp);
		Assert.Equal (50, glassesMan.hp);
		Assert.Equal (0.79, BossLifeBar.lifeValue, 5);
		Assert.Equal (3, GameObject.FindGameObjectsWithTag ("Untagged").Count (go => go.name == "Of Swords(Clone)"));
	}
}
