/*
 * Implements the player's three attack moves and a facing rule on top of the ATKAndDamage base,
 * whose attackDistance, normalAttack, hitClip and TakeDamage it uses. Each attack plays a swing
 * sound and damages spawned enemies from SpawnManager._instance.enemyList. It then checks each
 * boss found by name in Start on its own, turning the player toward any boss it hits and lowering
 * the shared BossLifeBar.lifeValue by a fixed step per hit. Bosses absent at Start stay null and
 * are skipped from then on. Update turns the player toward the glasses boss whenever it comes
 * within warningDistance.
 */
using UnityEngine;
using System.Collections.Generic;

public class PlayerATKAndDamage : ATKAndDamage {

	/// <summary>
	/// Damage AttackB deals to the closest spawned enemy, the ice man and the magician; the other
	/// bosses hit by AttackB take normalAttack.
	/// </summary>
	public float attackB = 80;
	private Vector3 soulBoss;
	/// <summary>
	/// Damage AttackRange deals to every spawned enemy in reach and to the ice man, spider and
	/// magician; the glasses and strong man bosses take normalAttack.
	/// </summary>
	public float attackRange = 100;
	public float attackGun = 100;
	public AudioClip shotClip;
	public AudioClip swordClip;
	private GameObject monstericeMan;
	private GameObject magician;
	private GameObject spiderBoss;
	private GameObject glassesMan;
	private GameObject strongMan;
	/// <summary>
	/// Radius within which Update keeps the player turned toward the glasses boss.
	/// </summary>
	public float warningDistance = 5;
	// Use this for initialization
	void Start () {
		soulBoss = this.transform.GetChild (0).position;
		// Each boss is looked up once by exact object name; a boss created after Start is never
		// found and its field stays null.
		if(GameObject.Find("monster_iceMan")!=null)
		{
			monstericeMan = GameObject.Find ("monster_iceMan");
		}
		if(GameObject.Find("SpiderBoss")!=null)
		{
			spiderBoss = GameObject.Find ("SpiderBoss");
			Debug.Log(spiderBoss.name);
		}
		if(GameObject.Find("Magician")!=null)
		{
			magician = GameObject.Find ("Magician");
		}
		if(GameObject.Find("Glasses Man_M")!=null)
		{
			glassesMan = GameObject.Find ("Glasses Man_M");
		}
		if(GameObject.Find("Strong Man")!=null)
		{
			strongMan = GameObject.Find ("Strong Man");
		}
	}
	
	// Update is called once per frame
	void Update () {
		if(glassesMan!=null)
		{
			float distanceTmp = Vector3.Distance(glassesMan.transform.position,transform.position);
			// Re-aims every frame while the glasses boss stays within warningDistance, not just
			// once on entry.
			if(distanceTmp < warningDistance)
			{
				Vector3 warningTmp = glassesMan.transform.position;
				// Copying the player's own y into the target keeps LookAt a turn about the
				// vertical axis, so the player does not tilt toward a higher or lower boss; the
				// same step precedes every LookAt in the attacks.
				warningTmp.y = transform.position.y;
				transform.LookAt(warningTmp);
			}
		}
	}
	public void AttackA() {
		AudioSource.PlayClipAtPoint (swordClip, transform.position);
		GameObject closestMonster = null;
		// distance starts at attackDistance and shrinks to the closest enemy's distance. After the
		// loop it holds that distance, or attackDistance if no enemy is in reach. The ice man,
		// spider and magician checks below reuse it: with attackDistance 2 and an enemy at 1.5, an
		// ice man at 1.8 is not hit.
		float distance = this.attackDistance;
		
		foreach (var go in SpawnManager._instance.enemyList) {
			float temp = Vector3.Distance(go.transform.position, transform.position);
			if(temp<distance)
			{
				closestMonster = go;
				distance = temp;
			}
		}
		if(closestMonster!=null)
		{
			AudioSource.PlayClipAtPoint(hitClip, transform.position);
			// These branches test the target's tag. If neither tag matches, the hit sound plays but
			// no damage is dealt.
			if(closestMonster.tag == "SoulMonster")
			{
				
				Vector3 soulMonsterPos = closestMonster.transform.position;
				soulMonsterPos.y = transform.position.y;
				transform.LookAt(soulMonsterPos);
				
				closestMonster.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
			}
			if(closestMonster.tag == "SoulBoss")
			{
				// For a SoulBoss the aim point is the position of the target's first child rather
				// than its root.
				Vector3 soulMonsterPos = closestMonster.transform.GetChild (0).position;
				soulMonsterPos.y = transform.position.y;
				transform.LookAt(soulMonsterPos);
				closestMonster.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
			}
		}
		// Boss checks are independent ifs, so one attack can hit several bosses as well as the
		// closest enemy, playing hitClip for each.
		if(monstericeMan!=null)
		{
			float attackDis = Vector3.Distance(monstericeMan.transform.position,transform.position);
			if(attackDis<distance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 iceManPos = monstericeMan.transform.position;
				iceManPos.y = transform.position.y;
				transform.LookAt(iceManPos);
				
				monstericeMan.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				// The boss bar drops by a fixed step per hit, whatever the damage: 0.025 here, so
				// forty such hits lower lifeValue by 1.
				BossLifeBar.lifeValue-=0.025f;
			}
		}
		if(spiderBoss!=null)
		{
			float attackSpider = Vector3.Distance(spiderBoss.transform.position,transform.position);
			Debug.Log (attackSpider);
			if(attackSpider<distance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 spiderPos = spiderBoss.transform.position;
				spiderPos.y = transform.position.y;
				transform.LookAt(spiderPos);
				
				spiderBoss.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.025f;
			}
		}
		if(magician!=null)
		{
			float attackdis = Vector3.Distance(magician.transform.position,transform.position);
			if(attackdis<distance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 magicianPos = magician.transform.position;
				magicianPos.y = transform.position.y;
				transform.LookAt(magicianPos);
				
				magician.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				// The magician's step is 0.0625, so sixteen hits lower lifeValue by 1.
				BossLifeBar.lifeValue-=0.0625f;
			}
		}
		if(strongMan!=null)
		{
			float strongManDis = Vector3.Distance(strongMan.transform.position,transform.position);
			// The strong man and glasses boss are tested against the full attackDistance, not the
			// narrowed distance, so a closer spawned enemy does not stop them being hit. Each of
			// their hits costs 0.085.
			if(strongManDis<attackDistance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 strongManPos = strongMan.transform.position;
				strongManPos.y = transform.position.y;
				transform.LookAt(strongManPos);
				
				strongMan.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.085f;
			}
		}
		if(glassesMan!=null)
		{
			float attackdis = Vector3.Distance(glassesMan.transform.position,transform.position);
			if(attackdis<attackDistance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 glassesManPos = glassesMan.transform.position;
				glassesManPos.y = transform.position.y;
				transform.LookAt(glassesManPos);
				
				glassesMan.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.085f;
			}
		}
	}
	
	/// <summary>
	/// Same targeting as AttackA, but the closest enemy takes attackB whatever its tag, and the
	/// player aims at its root position with no tag check.
	/// </summary>
	public void AttackB() {
		AudioSource.PlayClipAtPoint (swordClip, transform.position);
		GameObject closestMonster = null;
		float distance = this.attackDistance;
		
		foreach (var go in SpawnManager._instance.enemyList) {
			float temp = Vector3.Distance(go.transform.position, transform.position);
			if(temp<distance)
			{
				closestMonster = go;
				distance = temp;
			}
		}
		if(closestMonster!=null)
		{
			AudioSource.PlayClipAtPoint(hitClip, transform.position);
			
			Vector3 soulMonsterPos = closestMonster.transform.position;
			soulMonsterPos.y = transform.position.y;
			transform.LookAt(soulMonsterPos);
			closestMonster.GetComponent<ATKAndDamage>().TakeDamage(attackB);
		}
		if(monstericeMan!=null)
		{
			float attackDis = Vector3.Distance(monstericeMan.transform.position,transform.position);
			if(attackDis<distance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 monsterPos = monstericeMan.transform.position;
				monsterPos.y = transform.position.y;
				transform.LookAt(monsterPos);
				monstericeMan.GetComponent<ATKAndDamage>().TakeDamage(attackB);
				BossLifeBar.lifeValue-=0.025f;
			}
		}
		if(spiderBoss!=null)
		{
			float attackSpider = Vector3.Distance(spiderBoss.transform.position,transform.position);
			if(attackSpider<distance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 spiderPos = spiderBoss.transform.position;
				spiderPos.y = transform.position.y;
				transform.LookAt(spiderPos);
				
				spiderBoss.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.025f;
			}
		}
		if(magician!=null)
		{
			float attackdis = Vector3.Distance(magician.transform.position,transform.position);
			if(attackdis<distance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 magicianPos = magician.transform.position;
				magicianPos.y = transform.position.y;
				transform.LookAt(magicianPos);
				
				magician.GetComponent<ATKAndDamage>().TakeDamage(attackB);
				BossLifeBar.lifeValue-=0.0625f;
			}
		}
		if(glassesMan!=null)
		{
			float attackdis = Vector3.Distance(glassesMan.transform.position,transform.position);
			if(attackdis<attackDistance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 glassesManPos = glassesMan.transform.position;
				glassesManPos.y = transform.position.y;
				transform.LookAt(glassesManPos);
				
				glassesMan.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.085f;
			}
		}
		if(strongMan!=null)
		{
			float strongManDis = Vector3.Distance(strongMan.transform.position,transform.position);
			if(strongManDis<attackDistance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 strongManPos = strongMan.transform.position;
				strongManPos.y = transform.position.y;
				transform.LookAt(strongManPos);
				
				strongMan.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.085f;
			}
		}
	}
	
	/// <summary>
	/// Hits every spawned enemy inside attackDistance rather than only the closest. For each enemy
	/// hit, and for each ice man, spider or magician hit, it creates the "Of Swords" resource one
	/// unit above the player.
	/// </summary>
	public void AttackRange() {
		AudioSource.PlayClipAtPoint (swordClip, transform.position);
		List<GameObject> tempEnemyList = new List<GameObject>();
		foreach (var go in SpawnManager._instance.enemyList) {
			float temp = Vector3.Distance(go.transform.position, transform.position);
			// Spawned enemies are damaged without turning the player; only the boss branches below
			// call LookAt.
			if(temp<attackDistance)
			{
				Instantiate(Resources.Load("Of Swords"), transform.position+Vector3.up, transform.rotation);
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				tempEnemyList.Add(go);
			}
		}
		// Damage is applied in a second pass, after the scan of enemyList ends; if TakeDamage
		// changed enemyList, changing a List during a foreach over it would throw.
		foreach(var go in tempEnemyList)
		{
			go.GetComponent<ATKAndDamage>().TakeDamage(attackRange);
		}
		if(monstericeMan!=null)
		{
			float attackDis = Vector3.Distance(monstericeMan.transform.position,transform.position);
			if(attackDis<attackDistance)
			{
				Instantiate(Resources.Load("Of Swords"), transform.position+Vector3.up, transform.rotation);
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 monsterPos = monstericeMan.transform.position;
				monsterPos.y = transform.position.y;
				transform.LookAt(monsterPos);
				monstericeMan.GetComponent<ATKAndDamage>().TakeDamage(attackRange);
				// Ranged steps are twice AttackA's for the ice man and spider (0.05) and the
				// magician (0.125).
				BossLifeBar.lifeValue-=0.05f;
			}
		}
		if(spiderBoss!=null)
		{
			float attackSpider = Vector3.Distance(spiderBoss.transform.position,transform.position);
			if(attackSpider<attackDistance)
			{
				Instantiate(Resources.Load("Of Swords"), transform.position+Vector3.up, transform.rotation);
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 spiderPos = spiderBoss.transform.position;
				spiderPos.y = transform.position.y;
				transform.LookAt(spiderPos);
				
				spiderBoss.GetComponent<ATKAndDamage>().TakeDamage(attackRange);
				BossLifeBar.lifeValue-=0.05f;
			}
		}
		if(magician!=null)
		{
			float attackdis = Vector3.Distance(magician.transform.position,transform.position);
			if(attackdis<attackDistance)
			{
				Instantiate(Resources.Load("Of Swords"), transform.position+Vector3.up, transform.rotation);
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 magicianPos = magician.transform.position;
				magicianPos.y = transform.position.y;
				transform.LookAt(magicianPos);
				
				magician.GetComponent<ATKAndDamage>().TakeDamage(attackRange);
				BossLifeBar.lifeValue-=0.125f;
			}
		}
		// Unlike the three bosses above, glasses and strong man hits create no sword effect, and
		// their step stays 0.085 as in the other attacks.
		if(glassesMan!=null)
		{
			float attackdis = Vector3.Distance(glassesMan.transform.position,transform.position);
			if(attackdis<attackDistance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 glassesManPos = glassesMan.transform.position;
				glassesManPos.y = transform.position.y;
				transform.LookAt(glassesManPos);
				
				glassesMan.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.085f;
			}
		}
		if(strongMan!=null)
		{
			float strongManDis = Vector3.Distance(strongMan.transform.position,transform.position);
			if(strongManDis<attackDistance)
			{
				AudioSource.PlayClipAtPoint(hitClip, transform.position);
				Vector3 strongManPos = strongMan.transform.position;
				strongManPos.y = transform.position.y;
				transform.LookAt(strongManPos);
				
				strongMan.GetComponent<ATKAndDamage>().TakeDamage(normalAttack);
				BossLifeBar.lifeValue-=0.085f;
			}
		}
	}
}
