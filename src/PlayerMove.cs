using UnityEngine;

public class PlayerMove : MonoBehaviour {
}
