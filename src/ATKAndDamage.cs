using UnityEngine;

/// <summary>
/// Attack values and health. At zero hp or below, the object leaves the spawn manager's enemy list
/// and is destroyed.
/// </summary>
public class ATKAndDamage : MonoBehaviour {
	public float hp = 100;
	public float normalAttack = 50;
	public float attackDistance = 2;
	public AudioClip hitClip;

	public void TakeDamage (float damage) {
		hp -= damage;
		if (hp <= 0) {
			SpawnManager._instance.enemyList.Remove (this.gameObject);
			Destroy (this.gameObject);
		}
	}
}
