/*
 * Plain data: a level's waypoint objects and its count of humans.
 */
using UnityEngine;

public class Level : MonoBehaviour {
	public GameObject[] waypoints;
	public int curHumans;
}
