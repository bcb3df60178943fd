// Stand-in for NGUI's TweenPosition tween, which cannot run here: it jumps to the end at once.
using UnityEngine;

public class TweenPosition : MonoBehaviour {
	public Vector3 from;
	public Vector3 to;

	public void PlayForward () { transform.position = to; }

	public void PlayReverse () { transform.position = from; }
}
