/*
 * Builds a small scene by hand, with no engine to run it, and feeds it commands. Build creates a
 * GameManager, a WaypointSystem and a Level with four inactive waypoints at (1,0,0) to (1,0,3),
 * then calls Awake and Start by name. Main rebuilds or drives that system once per argument and
 * prints its state after each one.
 */
using UnityEngine;
using UnityEngine.UI;

// Plays the engine's part.
public static class Play {
	/// <summary>
	/// Each component gets a fresh GameObject, so no two components share an object.
	/// </summary>
	static T Add<T> () where T : Component, new () => new GameObject ().AddComponent<T> ();

	public static WaypointSystem Build () {
		Add<GameManager> ().SendMessage ("Awake");
		WaypointSystem ws = Add<WaypointSystem> ();
		Level level = Add<Level> ();
		level.waypoints = new GameObject [4];
		for (int i = 0; i < 4; i++) {
			GameObject point = level.waypoints [i] = new GameObject ();
			point.transform.position = new Vector3 (1, 0, i);
			point.SetActive (false);
		}
		level.curHumans = 2;
		// Both level slots hold the same Level, so saved level 0 or 1 uses it; only posLevel tells
		// them apart, and posLevel[1] sits at (9,0,0).
		ws.level = new [] { level.gameObject, level.gameObject };
		ws.posLevel = new [] { new GameObject ().transform, new GameObject ().transform };
		ws.posLevel [1].position = new Vector3 (9, 0, 0);
		ws.txtHumans = Add<Text> ();
		ws.txtMsg = Add<Text> ();
		ws.arrow = Add<ArrowIndicator> ();
		ws.player = new GameObject ().transform;
		ws.SendMessage ("Start");
		return ws;
	}

	public static void Main (string[] args) {
		WaypointSystem ws = Build ();
		foreach (string arg in args) {
			if (arg == "next")
				ws.NextPoint ();
			else if (arg == "rescue")
				ws.Rescue ();
			else if (arg == "load")
				ws = Build ();
			else
				Add<OpenLink> ().OpenURL (arg);
			// After "load", ws is a new system, but PlayerPrefs is static, so the saved level
			// carries over.
			System.Console.WriteLine ($"Level {ws.idLevel}: {ws.txtHumans.text}, arrow at {ws.arrow.target.position}");
		}
	}
}
