using UnityEngine;

public class SoulMonster : MonoBehaviour {
}
