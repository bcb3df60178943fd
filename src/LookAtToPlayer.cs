using UnityEngine;

public class LookAtToPlayer : MonoBehaviour {
}
