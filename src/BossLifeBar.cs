using UnityEngine;

/// <summary>
/// The boss health bar, shared by every boss: full at 1.
/// </summary>
public class BossLifeBar : MonoBehaviour {
	public static float lifeValue = 1;
}
