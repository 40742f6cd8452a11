/*
 * Awake stores the object as the static Instance; Finish adds one to the saved "level" int, with a
 * missing key counted as 0.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public static GameManager Instance;
	public Level curLevel;
	public bool isFinishRescue;

	void Awake () {
		Instance = this;
	}

	public void SetTargets (Level level) {
		curLevel = level;
	}

	public void Finish () {
		PlayerPrefs.SetInt ("level", PlayerPrefs.GetInt ("level", 0) + 1);
	}
}
