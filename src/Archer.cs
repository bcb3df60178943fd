using UnityEngine;

public class Archer : MonoBehaviour {
}
