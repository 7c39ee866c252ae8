/*
 * Links an enemy's animator to its AI and to the rest of the scene. Each frame, Update copies the
 * player's crouch flag and the local death flag into animator bools. The other methods are short
 * actions, several marked in their comments as called from the animator. They set or clear flags
 * on the Enemy_mesh_IA of enemypadreREAL, fire projectiles from pos_bala, raise the alarm on
 * alarmamanager, switch the hanging trigger collider, or play clips through the object's
 * AudioSource.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class poneralarma : MonoBehaviour {
	public GameObject alarmamanager;
	public Animator animenemy;
	public GameObject enemypadreREAL;
	public GameObject enemypadre;
	public Rigidbody projectile;
	public Rigidbody projectileculata;
	public Transform pos_bala;
	public GameObject fuego;
	public GameObject PLAYER;
	public GameObject trigger_ahorcar;

	public bool morirbool=false;

	public AudioClip sonidopistola;
	public AudioClip sonidoviento;
	public AudioClip sonidohitme;
	public AudioClip sonidohitme2;
	public AudioClip sonidogolpe;
	public AudioClip sonidoarrastrar;
	public AudioClip sonidosoldadoalarma;
	public AudioClip sonidocrack;
	// Use this for initialization
	void Start () {
	}
	// Update is called once per frame
	void Update () {
		// These values are written every frame, so animator transitions on "playeragacha" or
		// "morir" follow them by at most one frame.
		animenemy.SetBool("playeragacha",PLAYER.GetComponent<ControlenC>().agachado);
		animenemy.SetBool("morir",morirbool);
	}

	/// <summary>
	/// Turns the alarm on and sets its counter to 10. The counter is read by the ALARMA component,
	/// not here.
	/// </summary>
	void alarmatrue(){ //desde el animator
		alarmamanager.GetComponent<ALARMA>().alarma=true;
		alarmamanager.GetComponent<ALARMA>().contador=10;
	}

	public void DisparoPistola(){
		SONIDODISPARO();
		Rigidbody instantiatedProjectile;
		instantiatedProjectile= Instantiate(projectile, pos_bala.transform.position, pos_bala.transform.rotation)as Rigidbody;
		// TransformDirection turns pos_bala's local forward into world space, so the bullet moves
		// at 55 units per second along the muzzle's facing.
		instantiatedProjectile.velocity = pos_bala.transform.TransformDirection(Vector3.forward *55f);
		// The muzzle flash is spawned at the same position and rotation as the bullet.
		Instantiate(fuego, pos_bala.transform.position, pos_bala.transform.rotation);

	}

	public void DisparoCulata(){//VIENE DEL ANIMATOR	
		Rigidbody instantiatedProjectile;
		instantiatedProjectile= Instantiate(projectileculata, pos_bala.transform.position, pos_bala.transform.rotation)as Rigidbody;
		// The rifle-butt projectile gets only 5 units per second, so it stays near the enemy's
		// muzzle.
		instantiatedProjectile.velocity = pos_bala.transform.TransformDirection(Vector3.forward *5f);
	}

	public void activaratras(){
		// Starts the AI's backward action, then clears culatazo so the butt strike does not run
		// again.
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().atrasfunction();
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().culatazo=false;
	}

	public void desactivaratras(){
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().atras=false;
	}

	public void desactivarhitme(){
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().atras=false;
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().hitme=false;
	}

	public void desactivarstop(){
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().stop=false;
	}

	public void activarstop(){ //Caer
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().atras=false;
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().stop=true;
	}

	public void desactivarculata(){
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().culatazo=false;
	}	

	public void desactivarcaida(){
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().mecaigo=false;
	}

	public void desactivarcer(){ //CAIDA COMPLETA
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().atras=false;
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().caer=false;
	}


	public void activarDORMIR(){
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().atras=false;
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().mecaigo=false;
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().caer=false;
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().dormir=true;
		// The enemy's collider is off while it sleeps. desactivarDORMIR turns it back on and
		// resets vidaconsciente to 6.
		enemypadreREAL.GetComponent<BoxCollider>().enabled = false;
	}
	public void desactivarDORMIR(){
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().vidaconsciente=6;
		enemypadreREAL.GetComponent<Enemy_mesh_IA>().dormir=false;
		enemypadreREAL.GetComponent<BoxCollider>().enabled = true;
	}

	public void morir(){
		morirbool=true;
		// Update forwards morirbool to the animator. The AI, body, collider and navigation agent
		// are removed so the corpse stops acting and moving.
		Destroy(enemypadreREAL.GetComponent<Enemy_mesh_IA>());
		Destroy(enemypadreREAL.GetComponent<Rigidbody>());
		Destroy(enemypadreREAL.GetComponent<BoxCollider>());
		Destroy(enemypadreREAL.GetComponent<NavMeshAgent>());
		Destroy(trigger_ahorcar);
	}

	//SONIDOS

	void SONIDODISPARO(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidopistola,0.1f);
		// The pitch is set after the clip starts. Wind and dragging pick a random pitch from 0.7
		// to 1.4; the other sounds set it back to 1.
		GetComponent<AudioSource>().pitch=1;
	}
	void SONIDOVIENTO(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidoviento,0.2f); 
		GetComponent<AudioSource>().pitch=Random.Range(0.7f,1.4f);
	}
	void SONIDOhitme(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidohitme,1);
		GetComponent<AudioSource>().pitch=1;
	}
	void SONIDOhitme2(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidohitme2,1);
		GetComponent<AudioSource>().pitch=1;
	}
	void SONIDOgolpe(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidogolpe,1);
		GetComponent<AudioSource>().pitch=1;

	}
	void SONIDOarrastrar(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidoarrastrar,0.4f);
		GetComponent<AudioSource>().pitch=Random.Range(0.7f,1.4f);
	}
	void SONIDOsoldadoalarma(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidosoldadoalarma,0.7f);
		GetComponent<AudioSource>().pitch=1;
	}
	void SONIDOcrack(){ //se llaman desde los ANIMATOR
		GetComponent<AudioSource>().PlayOneShot(sonidocrack,1f);
		GetComponent<AudioSource>().pitch=1;
	}

//ANIMATION TRIGEER


	void Triggerahorcartrue(){
		// The hanging trigger's collider is on only between this event and Triggerahorcarfalse.
		trigger_ahorcar.GetComponent<BoxCollider>().enabled=true;
	}
	void Triggerahorcarfalse(){
		trigger_ahorcar.GetComponent<BoxCollider>().enabled=false;
	}

	void LookatPlayer(){ //animation event
		// The target keeps the enemy's own height, so it turns only around the vertical axis. For
		// a player at (3,5,4) and the enemy at y=0, it looks at (3,0,4) without tilting.
		Vector3 targetPos =new Vector3(PLAYER.transform.position.x,enemypadreREAL.transform.position.y,PLAYER.transform.position.z);
		enemypadreREAL.transform.LookAt(targetPos);
	
	}	
}	
