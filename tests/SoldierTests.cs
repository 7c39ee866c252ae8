/*
 * Drives the soldier's poneralarma component through the messages sent to it by name. It checks
 * the effects on the parent Enemy_mesh_IA, its colliders, the alarm manager and the spawned
 * objects. Soldier builds the same set of mesh, parent, strangle trigger, player and alarm objects
 * for each test.
 */
using UnityEngine;
using Xunit;

public class SoldierTests : Level {
	/// <summary>
	/// The player controller and ALARMA are disabled, so Unity does not call their Update, and the
	/// tests only read or set their fields.
	/// </summary>
	poneralarma Soldier() {
		poneralarma p = Add<Animator>("SoldierMesh").gameObject.AddComponent<poneralarma>();
		p.gameObject.AddComponent<AudioSource>();
		p.animenemy = p.GetComponent<Animator>();
		p.enemypadreREAL = Add<Enemy_mesh_IA>("Soldier").gameObject;
		p.enemypadreREAL.AddComponent<Rigidbody>();
		p.enemypadreREAL.AddComponent<BoxCollider>();
		p.enemypadreREAL.AddComponent<NavMeshAgent>();
		p.trigger_ahorcar = Add<BoxCollider>("Strangle").gameObject;
		p.PLAYER = Add<ControlenC>("Player").gameObject;
		p.PLAYER.GetComponent<ControlenC>().enabled = false;
		p.alarmamanager = Add<ALARMA>("Alarm").gameObject;
		p.alarmamanager.GetComponent<ALARMA>().enabled = false;
		return p;
	}

	[Fact]
	public void AnimationEventsDriveTheSoldier() {
		poneralarma p = Soldier();
		Enemy_mesh_IA ia = p.enemypadreREAL.GetComponent<Enemy_mesh_IA>();
		p.PLAYER.GetComponent<ControlenC>().agachado = true;
		Frames(1, 0.1f);
		// The player's agachado flag reaches the playeragacha animator bool within one frame,
		// while morir stays false.
		Assert.True(p.animenemy.GetBool("playeragacha"));
		Assert.False(p.animenemy.GetBool("morir"));
		ia.culatazo = true;
		// activaratras swaps culatazo for atras, and activarDORMIR sets dormir, clears atras and
		// disables the parent collider. desactivarDORMIR undoes that and sets vidaconsciente to 6.
		p.gameObject.SendMessage("activaratras");
		Assert.True(ia.atras && !ia.culatazo);
		p.gameObject.SendMessage("activarDORMIR");
		Assert.True(ia.dormir && !ia.atras && !p.enemypadreREAL.GetComponent<BoxCollider>().enabled);
		p.gameObject.SendMessage("desactivarDORMIR");
		Assert.True(!ia.dormir && ia.vidaconsciente == 6 && p.enemypadreREAL.GetComponent<BoxCollider>().enabled);
		p.gameObject.SendMessage("Triggerahorcarfalse");
		Assert.False(p.trigger_ahorcar.GetComponent<BoxCollider>().enabled);
		p.gameObject.SendMessage("Triggerahorcartrue");
		Assert.True(p.trigger_ahorcar.GetComponent<BoxCollider>().enabled);
		p.PLAYER.transform.position = new Vector3(5, 3, 0);
		p.gameObject.SendMessage("LookatPlayer");
		// The player sits 3 units higher, yet the soldier faces (1,0,0), so only the horizontal
		// direction counts.
		Near(new Vector3(1, 0, 0), p.enemypadreREAL.transform.forward);
	}

	[Fact]
	public void SoldierShootsAndStrikes() {
		poneralarma p = Soldier();
		p.projectile = Add<Rigidbody>("Bullet");
		p.projectileculata = Add<Rigidbody>("Butt");
		p.fuego = new GameObject("Flash");
		p.sonidopistola = new AudioClip();
		p.pos_bala = new GameObject("Muzzle").transform;
		p.pos_bala.position = new Vector3(0, 1, 0);
		p.gameObject.SendMessage("DisparoPistola");
		p.gameObject.SendMessage("DisparoCulata");
		// Bullet clones move at 55 and butt clones at 5 along +z, which is the muzzle's default
		// forward, and the flash spawns at the muzzle.
		Near(new Vector3(0, 0, 55), GameObject.Find("Bullet(Clone)").GetComponent<Rigidbody>().velocity);
		Near(new Vector3(0, 0, 5), GameObject.Find("Butt(Clone)").GetComponent<Rigidbody>().velocity);
		Near(p.pos_bala.position, GameObject.Find("Flash(Clone)").transform.position);
		Assert.Equal(p.sonidopistola, p.GetComponent<AudioSource>().shotClip);
	}

	[Fact]
	public void SecondAlarmRestartsAtTen() {
		poneralarma p = Soldier();
		ALARMA alarm = p.alarmamanager.GetComponent<ALARMA>();
		p.gameObject.SendMessage("alarmatrue");
		Assert.True(alarm.alarma);
		Assert.Equal(10, alarm.contador);
		// Lowering contador to 4 shows that a second alarmatrue restarts the countdown at 10
		// instead of keeping the lower value.
		alarm.contador = 4;
		p.gameObject.SendMessage("alarmatrue");
		Assert.Equal(10, alarm.contador);
	}

	[Fact]
	public void DeadSoldierLosesItsBody() {
		poneralarma p = Soldier();
		p.gameObject.SendMessage("morir");
		Frames(1, 0.1f);
		Assert.True(p.animenemy.GetBool("morir"));
		// After morir the parent loses its AI, Rigidbody, BoxCollider and NavMeshAgent, and the
		// strangle trigger is destroyed.
		Assert.Null(p.enemypadreREAL.GetComponent<Enemy_mesh_IA>());
		Assert.Null(p.enemypadreREAL.GetComponent<Rigidbody>());
		Assert.Null(p.enemypadreREAL.GetComponent<BoxCollider>());
		Assert.Null(p.enemypadreREAL.GetComponent<NavMeshAgent>());
		Assert.Null(GameObject.Find("Strangle"));
		// A later activarDORMIR is expected to throw NullReferenceException once the parent's
		// components are gone.
		Assert.Throws<System.NullReferenceException>(() => p.gameObject.SendMessage("activarDORMIR"));
	}
}
