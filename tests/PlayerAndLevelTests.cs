/*
 * Tests the third-person controller, the screen-sized square, the level-end trigger and the
 * look-at behaviour. Each test builds them on fresh objects, sets inputs or fields, and then
 * advances frames. Player and Trigger are builders: Player sets the input axes, and Trigger loads
 * level 2 before creating the trigger.
 */
using UnityEngine;
using Xunit;

public class PlayerAndLevelTests : Level {
	/// <summary>
	/// Creates a ControlenC on a CharacterController object with its own camera transform. The axis
	/// values stay set for every later frame until they are changed.
	/// </summary>
	ControlenC Player(float horizontal, float vertical) {
		ControlenC c = Add<CharacterController>("Player").gameObject.AddComponent<ControlenC>();
		c.cameraTransform = new GameObject("Camera").transform;
		Input.SetAxis("Horizontal", horizontal);
		Input.SetAxis("Vertical", vertical);
		return c;
	}

	[Fact]
	public void PlayerMovesWhereTheCameraLooks() {
		ControlenC c = Player(0, 1);
		c.cameraTransform.rotation = Quaternion.Euler(0, 90, 0);
		Frames(1, 0.1f);
		// With the camera turned 90 degrees, a full forward stick faces and moves along +x. The
		// 0.5 is five times the 0.1 step, and -0.981 is 9.81 times it.
		Near(new Vector3(1, 0, 0), c.transform.forward);
		Near(new Vector3(0.5f, -0.981f, 0), c.transform.position);
		c.transform.position = Vector3.zero;
		c.cameraTransform.rotation = Quaternion.identity;
		Input.SetAxis("Horizontal", 0.6f);
		Input.SetAxis("Vertical", 0.8f);
		Frames(1, 0.1f);
		Near(new Vector3(0.24f, -0.981f, 0.32f), c.transform.position);
	}

	[Fact]
	public void SmallStickKeepsFacingAndStopHoldsThePlayer() {
		ControlenC c = Player(0.05f, 0);
		Frames(1, 0.1f);
		Near(Vector3.forward, c.transform.forward);
		// A 0.05 stick keeps the initial facing yet still moves 0.025, which is 0.05 times the 0.5
		// a full stick gave. With stop set, the position no longer changes.
		Near(new Vector3(0.025f, -0.981f, 0), c.transform.position);
		c.stop = true;
		Frames(1, 0.1f);
		Near(new Vector3(0.025f, -0.981f, 0), c.transform.position);
	}

	[Fact]
	public void SquareTakesItsSideFromTheScreenWidth() {
		Cuadrar c = Add<RectTransform>().gameObject.AddComponent<Cuadrar>();
		Screen.width = 1920;
		Frames(1, 0.1f);
		// 576 is 0.3 of the 1920 screen width, and the same value is used for both sides.
		Assert.Equal(576, c.GetComponent<RectTransform>().sizeDelta.x, 3);
		Assert.Equal(576, c.GetComponent<RectTransform>().sizeDelta.y, 3);
	}

	LevelCompleteTrigger Trigger() {
		Application.LoadLevel(2);
		LevelCompleteTrigger t = Add<LevelCompleteTrigger>("End");
		t.complete = new GameObject("Complete");
		t.complete.SetActive(false);
		t.grupoenemigos = new GameObject("Enemies");
		t.cosasdejuego = new GameObject("Things");
		Frames(1, 0.1f);
		return t;
	}

	[Fact]
	public void PlayerEnteringCompletesTheLevel() {
		LevelCompleteTrigger t = Trigger();
		// levelnumbernext comes out as one past the loaded level 2.
		Assert.Equal(3, t.levelnumbernext);
		CharacterController player = Add<CharacterController>("Player");
		player.gameObject.tag = "Player";
		t.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal(3, PlayerPrefs.GetInt("LastLevel"));
		Assert.True(t.complete.activeSelf);
		Assert.False(t.grupoenemigos.activeSelf || t.cosasdejuego.activeSelf);
		Assert.Null(GameObject.Find("End"));
	}

	[Fact]
	public void TriggerIgnoresOtherTagsAndNeverLowersProgress() {
		LevelCompleteTrigger t = Trigger();
		// Saving 5 first shows that a Player entering does not lower LastLevel to 3. The Enemy
		// collider completes nothing and leaves the End object in place.
		PlayerPrefs.SetInt("LastLevel", 5);
		t.gameObject.SendMessage("OnTriggerEnter", Add<BoxCollider>("Enemy"));
		Assert.False(t.complete.activeSelf);
		Assert.NotNull(GameObject.Find("End"));
		CharacterController player = Add<CharacterController>("Player");
		player.gameObject.tag = "Player";
		t.gameObject.SendMessage("OnTriggerEnter", player);
		Assert.Equal(5, PlayerPrefs.GetInt("LastLevel"));
	}

	[Fact]
	public void LookAtFollowsTheTarget() {
		lookat l = Add<lookat>();
		l.target = new GameObject("Target").transform;
		l.target.position = new Vector3(3, 0, 0);
		Frames(1, 0.1f);
		// Forward points at the target on +x. After the target moves to -z, forward points along
		// -z two frames later.
		Near(new Vector3(1, 0, 0), l.transform.forward);
		l.target.position = new Vector3(0, 0, -4);
		Frames(2, 0.1f);
		Near(new Vector3(0, 0, -1), l.transform.forward);
	}
}
