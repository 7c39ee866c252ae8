/*
 * Checks the sniper scope, the surveillance camera, rotation copying and the mech's animation
 * events. Scope builds the scope's level: a menu whose item and arma choose the view, a player,
 * two cameras and an overlay. The tests change these between frames and read back the cameras, the
 * overlay and the player's flags.
 */
using UnityEngine;
using Xunit;

public class GameplayTests : Level {
	francotiradorprimera Scope(int item, int arma) {
		francotiradorprimera s = Add<francotiradorprimera>();
		s.menuarma = Add<MENU>("Menu").gameObject;
		s.menuarma.GetComponent<MENU>().item = item;
		s.menuarma.GetComponent<MENU>().arma = arma;
		s.player = Add<ControlenC>("Player").gameObject;
		// Disabled so that the frame runner never ticks the controller, and its flags change only
		// through the scope and the test.
		s.player.GetComponent<ControlenC>().enabled = false;
		s.camaraFrancocamara = Add<Camera>("Sniper");
		s.camaraFranco = s.camaraFrancocamara.gameObject;
		s.camaraThermscamera = Add<Camera>("Thermal");
		s.camaraTherms = s.camaraThermscamera.gameObject;
		s.Mirillatex = new GameObject("Scope");
		// Vida.vida is static, so it outlives the level reload in the Level constructor. 0 is not
		// below 0, so the player starts alive.
		Vida.vida = 0;
		return s;
	}

	[Fact]
	public void SniperScopeZoomsAndHides() {
		francotiradorprimera s = Scope(0, 3);
		ControlenC player = s.player.GetComponent<ControlenC>();
		Frames(1, 0.1f);
		Assert.True(s.Mirillatex.activeSelf && s.camaraFranco.activeSelf && player.primeraper && player.stop);
		// RunFrame clears released buttons at its end, so each release counts only for the next
		// frame: one zoom step to 36, then one to 8.
		Input.ReleaseButton("Jump");
		Frames(1, 0.1f);
		Assert.Equal(36, s.camaraFrancocamara.fieldOfView);
		Input.ReleaseButton("atack");
		Frames(1, 0.1f);
		Assert.Equal(8, s.camaraFrancocamara.fieldOfView);
		s.menuarma.GetComponent<MENU>().item = 4;
		s.camaraTherms.SetActive(false);
		Frames(1, 0.1f);
		Assert.True(s.camaraTherms.activeSelf);
		s.menuarma.GetComponent<MENU>().arma = 0;
		s.camaraThermscamera.fieldOfView = 8;
		Frames(1, 0.1f);
		Assert.False(s.Mirillatex.activeSelf || s.camaraTherms.activeSelf);
		Assert.Equal(36, s.camaraThermscamera.fieldOfView);
	}

	[Fact]
	public void HitOrDeadPlayerGetsNoScope() {
		francotiradorprimera s = Scope(0, 3);
		ControlenC player = s.player.GetComponent<ControlenC>();
		s.Mirillatex.SetActive(false);
		player.hitme2 = true;
		Frames(1, 0.1f);
		Assert.False(s.Mirillatex.activeSelf || player.primeraper);
		// hitme2 is still true here. With arma 4, the first-person view and stop are expected on
		// while the overlay stays hidden, unlike with arma 3.
		s.menuarma.GetComponent<MENU>().arma = 4;
		Frames(1, 0.1f);
		Assert.True(player.primeraper && player.stop);
		Assert.False(s.Mirillatex.activeSelf);
		// A life below 0 means the player is dead, which is expected to clear the menu's choices
		// and the first-person view.
		Vida.vida = -1;
		s.menuarma.GetComponent<MENU>().item = 4;
		Frames(1, 0.1f);
		Assert.Equal(0, s.menuarma.GetComponent<MENU>().item + s.menuarma.GetComponent<MENU>().arma);
		Assert.False(player.primeraper);
	}

	[Fact]
	public void OnlyThePlayersBulletKillsTheCamera() {
		hitmevigilanciacamara h = Add<hitmevigilanciacamara>();
		h.camara = Add<Animation>();
		h.vision = new GameObject();
		h.luzroja = new GameObject();
		h.luzverde = new GameObject();
		h.cono = new GameObject();
		GameObject bullet = new GameObject("Bullet") { tag = "balaenemigo" };
		// No frame runs in this test, so Start never does, and the handler is reached through
		// SendMessage alone. A bullet tagged balaenemigo is expected to change nothing.
		h.gameObject.SendMessage("OnCollisionEnter", new Collision { transform = bullet.transform });
		Assert.False(h.camara.IsPlaying("die"));
		Assert.True(h.vision.activeSelf && h.luzroja.activeSelf && h.luzverde.activeSelf && h.cono.activeSelf);
		bullet.tag = "balaplayer";
		h.gameObject.SendMessage("OnCollisionEnter", new Collision { transform = bullet.transform });
		Assert.True(h.camara.IsPlaying("die"));
		Assert.False(h.vision.activeSelf || h.luzroja.activeSelf || h.luzverde.activeSelf || h.cono.activeSelf);
	}

	[Fact]
	public void CopiesTheTargetsRotation() {
		igualarrotacion i = Add<igualarrotacion>();
		i.targuet = new GameObject().transform;
		// A 90 degree turn about up takes forward (0, 0, 1) to (1, 0, 0), and the copy's forward
		// is expected to match it.
		i.targuet.rotation = Quaternion.Euler(0, 90, 0);
		Frames(1, 0.1f);
		Near(new Vector3(1, 0, 0), i.transform.forward);
	}

	[Fact]
	public void MechEventsShootAndExplode() {
		metalgearevents m = Add<AudioSource>("Mech").gameObject.AddComponent<metalgearevents>();
		m.mgpadre = Add<MetalgearenemyIA>().gameObject;
		m.sonidopistola = new AudioClip();
		m.metal = new AudioClip();
		m.projectile = Add<Rigidbody>("Bullet");
		m.projectileMISIL = Add<Rigidbody>("Missile");
		m.fuego = new GameObject("Flash");
		m.explosionpie = new GameObject("Dust");
		m.explosion = new GameObject("Boom");
		m.pos_bala = Point(new Vector3(1, 2, 3));
		// This turn makes pos_bala's forward (1, 0, 0), so the expected velocity (55, 0, 0) is 55
		// units along that forward.
		m.pos_bala.rotation = Quaternion.Euler(0, 90, 0);
		m.pos_MISIL = m.pos_pieIzq = m.cabeza = Point(new Vector3(4, 0, 0));
		m.gameObject.SendMessage("Caminatrue");
		Assert.True(m.mgpadre.GetComponent<MetalgearenemyIA>().camina);
		m.gameObject.SendMessage("DisparoPistola");
		Near(new Vector3(55, 0, 0), GameObject.Find("Bullet(Clone)").GetComponent<Rigidbody>().velocity);
		Near(m.pos_bala.position, GameObject.Find("Bullet(Clone)").transform.position);
		Near(m.pos_bala.position, GameObject.Find("Flash(Clone)").transform.position);
		AudioSource audio = m.GetComponent<AudioSource>();
		Assert.True(audio.shotClip == m.sonidopistola && audio.shotVolume == 0.3f && audio.pitch == 1);
		m.gameObject.SendMessage("DisparoMISIL");
		m.gameObject.SendMessage("PIEIZQ");
		m.gameObject.SendMessage("Explosioncabeza");
		foreach (string copy in new[] { "Missile(Clone)", "Dust(Clone)", "Boom(Clone)" }) {
			Near(new Vector3(4, 0, 0), GameObject.Find(copy).transform.position);
		}
		m.gameObject.SendMessage("SONIDOmetal");
		Assert.True(audio.shotClip == m.metal && audio.shotVolume == 0.5f);
		Assert.InRange(audio.pitch, 0.4f, 1.5f);
	}

	static Transform Point(Vector3 position) {
		Transform t = new GameObject().transform;
		t.position = position;
		return t;
	}
}
