/*
 * Loads the saved level, puts the player at its first waypoint and steers an arrow through the
 * waypoints. NextPoint and Rescue both advance the shared idPoint counter. NextPoint calls Finish
 * after the last waypoint, while Rescue opens the last waypoint once the counter reaches the
 * level's human count.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;

public class WaypointSystem : MonoBehaviour {
	public GameObject[] level;
	public int idLevel;
	public Transform[] posLevel;
	public Level curLevel;
	int idHumans;
	public Text txtHumans;
	public Text txtMsg;
	public ArrowIndicator arrow;
	public Transform player;

	int idPoint;

	void Start () {
		// A missing key gives level 0, and the same index picks both the prefab and its spawn
		// transform.
		idLevel = PlayerPrefs.GetInt ("level", 0);
		GameObject newLevel = Instantiate (level [idLevel], posLevel [idLevel].position, posLevel [idLevel].rotation);
		curLevel = newLevel.GetComponent<Level> ();
		idPoint = 0;
		curLevel.waypoints [1].SetActive (true);
		player.position = curLevel.waypoints [0].transform.position;
		arrow.ChangeTarget (curLevel.waypoints [1].transform);
		arrow.isActive = true;
		idHumans = curLevel.curHumans;
		GameManager.Instance.SetTargets (curLevel);
		UpdUIStart ();
	}

	public void NextPoint(){
		curLevel.waypoints [idPoint].SetActive (false);
		if (idPoint >= curLevel.waypoints.Length-1) {
			GameManager.Instance.Finish ();
		} else {
			idPoint++;
			arrow.ChangeTarget (curLevel.waypoints [idPoint].transform);
			curLevel.waypoints [idPoint].SetActive (true);
			UpdUI ();
		}
	}

	public void Rescue(){
		idPoint++;
		// With curHumans at 3, three Rescue calls starting from zero raise idPoint to 3 and open
		// the final waypoint.
		if (idPoint >= idHumans) {
			arrow.ChangeTarget (curLevel.waypoints [curLevel.waypoints.Length-1].transform);
			GameManager.Instance.isFinishRescue = true;
			curLevel.waypoints [curLevel.waypoints.Length - 1].SetActive (true);
		}
		UpdUI ();
		StartCoroutine (MsgC ());
	}

	void UpdUIStart(){
		txtHumans.text = "Waypoints: " + idPoint.ToString () + "/" + curLevel.waypoints.Length.ToString ();
	}

	void UpdUI(){
		txtHumans.text = "Waypoints: " + (idPoint-1).ToString () + "/" + curLevel.waypoints.Length.ToString ();
	}

	IEnumerator MsgC(){
		txtMsg.gameObject.SetActive (true);
		// Alpha rises by 0.1 each frame, so the fade takes about ten frames.
		for(float f = 0.0f; f <= 1; f += 0.1f) {
			txtMsg.color = new Color(1, 1, 1, f);
			yield return null;
		}
		txtMsg.color = new Color(1, 1, 1, 1);
		yield return new WaitForSeconds (2.0f);
		for(float f = 1; f >= 0; f -= 0.1f) {
			txtMsg.color = new Color(1, 1, 1, f);
			yield return null;
		}
		txtMsg.color = new Color(1, 1, 1, 0);
		txtMsg.gameObject.SetActive (false);
	}
}
