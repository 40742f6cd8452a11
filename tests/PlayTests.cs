/*
 * Drives scenes from Play.Build through WaypointSystem. PlayerPrefs and GameManager.Instance are
 * static, so their values carry between tests, and tests that depend on the saved level set it
 * first.
 */
using UnityEngine;
using Xunit;

public class PlayTests {
	[Fact]
	public void OpenURLHandsTheLinkUnchanged () {
		var output = new System.IO.StringWriter ();
		// Console output stays redirected after this test ends.
		System.Console.SetOut (output);
		Play.Main (new [] { " a?b=1 c#d " });
		// The leading and trailing spaces and the ? and # must reach the output exactly as given.
		Assert.StartsWith ("OpenURL:  a?b=1 c#d \n", output.ToString ());
	}

	[Fact]
	public void StartPlacesTheSavedLevel () {
		PlayerPrefs.SetInt ("level", 1);
		var ws = Play.Build ();
		var points = ws.curLevel.waypoints;
		Assert.Equal (ws.posLevel [1].position, ws.curLevel.transform.position);
		Assert.Equal (points [0].transform.position, ws.player.position);
		Assert.True (points [1].activeSelf);
		Assert.Same (points [1].transform, ws.arrow.target);
		Assert.Equal ("Waypoints: 0/4", ws.txtHumans.text);
	}

	[Fact]
	public void NextPointMovesOnAndTheLastFinishes () {
		PlayerPrefs.SetInt ("level", 0);
		var ws = Play.Build ();
		// After two steps, the test expects the arrow on waypoint 2 and a count of 1/4.
		ws.NextPoint ();
		ws.NextPoint ();
		Assert.Same (ws.curLevel.waypoints [2].transform, ws.arrow.target);
		Assert.Equal ("Waypoints: 1/4", ws.txtHumans.text);
		ws.NextPoint ();
		ws.NextPoint ();
		// A fourth step should call Finish, which raises the saved level from 0 to 1.
		Assert.Equal (1, PlayerPrefs.GetInt ("level", 0));
	}

	[Fact]
	public void RescuingTheLastHumanOpensTheExit () {
		// No level is set because both slots share one Level.
		var ws = Play.Build ();
		var exit = ws.curLevel.waypoints [3];
		// Build sets curHumans to 2, so the exit (waypoint 3) should open only on the second
		// rescue.
		ws.Rescue ();
		Assert.False (exit.activeSelf);
		ws.Rescue ();
		Assert.True (exit.activeSelf && GameManager.Instance.isFinishRescue);
		Assert.Same (exit.transform, ws.arrow.target);
		Assert.False (ws.txtMsg.gameObject.activeSelf);
	}
}
