/*
 * Holds the Transform the arrow points at; ChangeTarget swaps it.
 */
using UnityEngine;

public class ArrowIndicator : MonoBehaviour {
	public bool isActive;
	public Transform target;

	public void ChangeTarget (Transform newTarget) {
		target = newTarget;
	}
}
