/*
 * Tests the menu, pause and HUD behaviours using the Add, Frames and scene calls that the Level
 * base class supplies. Each test builds its objects with Add and sets their fields by hand. It
 * then advances frames or sends named messages with SendMessage. Finally it checks visible state,
 * saved PlayerPrefs values and the loaded scene. Controls and Counter are shared builders, and
 * Shown reduces the lock state of the mobile controls to one small array.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MenuTests : Level {
	/// <summary>
	/// Builds a lavariableDETENTE whose six control images, raycaster and menu canvas each sit on
	/// their own object, so Shown can read every flag separately.
	/// </summary>
	lavariableDETENTE Controls() {
		lavariableDETENTE d = Add<lavariableDETENTE>("Detente");
		d.mobilecambas = Add<GraphicRaycaster>().gameObject;
		d.movjoystick = Add<Image>().gameObject;
		d.movjoystickfondo = Add<Image>().gameObject;
		d.botonview = Add<Image>().gameObject;
		d.botonjump = Add<Image>().gameObject;
		d.botonpunch = Add<Image>().gameObject;
		d.botonshoot = Add<Image>().gameObject;
		d.canvasmenu = new GameObject();
		return d;
	}

	/// <summary>
	/// Collects the six image enabled flags, the raycaster flag and the canvas activeSelf, and
	/// Distinct collapses them. The result is { false } or { true } only when all eight agree; one
	/// mismatch adds a second element and fails the Equal checks.
	/// </summary>
	static bool[] Shown(lavariableDETENTE d) {
		GameObject[] images = { d.movjoystick, d.movjoystickfondo, d.botonview, d.botonjump, d.botonpunch, d.botonshoot };
		return images.Select(o => o.GetComponent<Image>().enabled)
			.Concat(new[] { d.mobilecambas.GetComponent<GraphicRaycaster>().enabled, d.canvasmenu.activeSelf }).Distinct().ToArray();
	}

	[Fact]
	public void DetenteLocksTheMobileControls() {
		lavariableDETENTE d = Controls();
		d.detente = true;
		Frames(1, 0.1f);
		Assert.Equal(new[] { false }, Shown(d));
		d.detente = false;
		Frames(1, 0.1f);
		Assert.Equal(new[] { true }, Shown(d));
	}

	[Fact]
	public void IntroLocksUntilItsTimeRunsOut() {
		saltarINTRO intro = Add<saltarINTRO>("Intro");
		intro.lavariableDetente = Controls().gameObject;
		lavariableDETENTE d = intro.lavariableDetente.GetComponent<lavariableDETENTE>();
		// After ten one-second frames the intro still holds detente and stays active, and one more
		// frame ends both.
		Frames(10, 1);
		Assert.True(d.detente && intro.gameObject.activeSelf);
		Frames(1, 1);
		Assert.False(d.detente || intro.gameObject.activeSelf);
		// Re-arms the intro to check that botonclose clears detente and hides the intro at once,
		// without waiting for frames.
		intro.gameObject.SetActive(true);
		d.detente = true;
		intro.gameObject.SendMessage("botonclose");
		Assert.False(d.detente || intro.gameObject.activeSelf);
	}

	[Fact]
	public void PauseMenuButtons() {
		Application.LoadLevel(4);
		pause_manager p = Add<AudioSource>("Pause").gameObject.AddComponent<pause_manager>();
		p.audio = p.GetComponent<AudioSource>();
		p.buttonsound = new AudioClip();
		p.Menu_pause = new GameObject();
		p.gameObject.SendMessage("PAUSE_ON");
		Assert.True(p.pause && p.Menu_pause.activeSelf && p.audio.shotClip == p.buttonsound);
		// Clearing shotClip first proves that CONTINUE plays the button sound again, rather than
		// the clip from PAUSE_ON merely remaining.
		p.audio.shotClip = null;
		p.gameObject.SendMessage("CONTINUE");
		Assert.False(p.pause || p.Menu_pause.activeSelf);
		Assert.Equal(p.buttonsound, p.audio.shotClip);
		p.Menu_pause.SetActive(true);
		p.gameObject.SendMessage("RESET");
		Assert.False(p.Menu_pause.activeSelf);
		Assert.Equal(4, Application.loadedLevel);
		// RESET reloads level 4, the level loaded at the start, and the Pause object does not
		// survive the reload.
		Assert.Null(GameObject.Find("Pause"));
		// A zero timeScale checks that EXIT restores normal time while it plays the sound at a
		// point, hides the menu and returns to the PRINCIPAL scene.
		Time.timeScale = 0;
		p.Menu_pause.SetActive(true);
		p.gameObject.SendMessage("EXIT");
		Assert.Equal(p.buttonsound, AudioSource.pointClip);
		Assert.Equal(1, Time.timeScale);
		Assert.False(p.Menu_pause.activeSelf);
		Assert.Equal("PRINCIPAL", SceneManager.GetActiveScene().name);
	}

	[Fact]
	public void RetryOrQuitCountsADeath() {
		Application.LoadLevel(3);
		quitretrylevel q = Add<quitretrylevel>("Menu");
		q.gameObject.SendMessage("Retry");
		// Retry and Quit each add one to muertes, so the count goes 1 then 2. Retry reloads level
		// 3, and Quit goes to PRINCIPAL.
		Assert.Equal(1, PlayerPrefs.GetInt("muertes"));
		Assert.Equal(3, Application.loadedLevel);
		Assert.Null(GameObject.Find("Menu"));
		q.gameObject.SendMessage("Quit");
		Assert.Equal(2, PlayerPrefs.GetInt("muertes"));
		Assert.Equal("PRINCIPAL", SceneManager.GetActiveScene().name);
	}

	/// <summary>
	/// Puts a Text and the counter component T on the same object and returns the Text that the
	/// counter writes to.
	/// </summary>
	static Text Counter<T>() where T : Component, new() {
		Text t = Add<Text>();
		t.gameObject.AddComponent<T>();
		return t;
	}

	[Fact]
	public void HudShowsTheCounts() {
		Text ration = Counter<textobalas_RATION>(), card = Counter<textobalas_TargetaLv>(), ak = Counter<textobalas_metralleta>();
		Text rpg = Counter<textobalas_pg7>(), gun = Counter<textobalas_pistola>(), psg = Counter<textobalas_psg1>();
		// The counts are static fields set on the types, so every instance of a counter shows the
		// same values.
		textobalas_RATION.balasrecamara = 3;
		textobalas_TargetaLv.balasrecamara = 2;
		textobalas_metralleta.balasrecamara = 30;
		textobalas_metralleta.balascargador = 90;
		textobalas_pg7.balasrecamara = 2;
		textobalas_pistola.balasrecamara = 7;
		textobalas_pistola.balascargador = 21;
		textobalas_psg1.balasrecamara = 5;
		Frames(1, 0.1f);
		Assert.Equal(new[] { "RATION 3", "Card.Level: 2", "AK-47: 30/90", "RPG-7 : 2", "Gun : 7/21", "PSG-1 : 5" },
			new[] { ration.text, card.text, ak.text, rpg.text, gun.text, psg.text });
	}

	[Fact]
	public void HudEmptyAndNegativeCounts() {
		Text ration = Counter<textobalas_RATION>(), ak = Counter<textobalas_metralleta>(), gun = Counter<textobalas_pistola>();
		textobalas_RATION.balasrecamara = 0;
		textobalas_metralleta.balasrecamara = 0;
		textobalas_metralleta.balascargador = 0;
		textobalas_pistola.balasrecamara = 0;
		textobalas_pistola.balascargador = 5;
		Frames(1, 0.1f);
		// A zero count with an empty magazine shows EMPY, but the pistol with 5 left in its
		// magazine still shows 0/5.
		Assert.Equal(new[] { "EMPY", "EMPY", "Gun : 0/5" }, new[] { ration.text, ak.text, gun.text });
		// With a negative count the counter leaves the text alone, so the value written by hand
		// survives the frame.
		ration.text = "RATION 1";
		textobalas_RATION.balasrecamara = -1;
		Frames(1, 0.1f);
		Assert.Equal("RATION 1", ration.text);
	}
}
