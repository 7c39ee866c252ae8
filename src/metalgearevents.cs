/*
 * Exposes public methods for an enemy model, each doing one effect. They spawn a missile, foot or
 * head explosions, or a bullet with muzzle fire at a set transform, or set camina on mgpadre's
 * MetalgearenemyIA. Private methods play clips through this object's AudioSource at fixed volumes,
 * and some also change its pitch.
 */
using UnityEngine;

public class metalgearevents : MonoBehaviour {
	public GameObject mgpadre;
	public AudioClip sonidopistola;
	public Rigidbody projectile;
	public Transform pos_bala;
	public Transform pos_bala2;
	public GameObject fuego;
	public Transform pos_MISIL;
	public Rigidbody projectileMISIL;
	public AudioClip sonidoMISIL;
	public Transform pos_pieIzq;
	public Transform pos_pieDer;
	public GameObject explosionpie;
	public AudioClip sonidoarrastrar;
	public AudioClip sonidodinosaurio;
	public AudioClip pasossonido;
	public AudioClip metal;
	public AudioClip metalsuave;
	public AudioClip metalcorredera;
	public AudioClip sonidoexplosion;
	public Transform cabeza;
	public GameObject explosion;
	
	void Start () {
	}
	
	void Update () {
	}
	
	public void Caminatrue(){
		mgpadre.GetComponent<MetalgearenemyIA>().camina=true;
	}
	
	
	/// <summary>
	/// The missile is given no velocity here, unlike the pistol bullets.
	/// </summary>
	public void DisparoMISIL(){
		Instantiate(projectileMISIL, pos_MISIL.transform.position, pos_MISIL.transform.rotation);
	}
	
	/// <summary>
	/// Both foot methods spawn the same explosionpie prefab; only the foot transform differs.
	/// </summary>
	public void PIEIZQ(){
		Instantiate(explosionpie, pos_pieIzq.transform.position, pos_pieIzq.transform.rotation);
	}
	public void PIEder(){
		Instantiate(explosionpie, pos_pieDer.transform.position, pos_pieDer.transform.rotation);
	}
	public void Explosioncabeza(){
		Instantiate(explosion, cabeza.transform.position, cabeza.transform.rotation);
	}
	
	public void DisparoPistola(){
		SONIDODISPARO();
		Rigidbody projectile2 = Instantiate(projectile, pos_bala.transform.position, pos_bala.transform.rotation) as Rigidbody;
		
		// The bullet moves at 55 units per second along pos_bala's forward axis, turned into world
		// space by TransformDirection.
		projectile2.velocity = pos_bala.transform.TransformDirection(Vector3.forward * 55);
		
		Instantiate(fuego, pos_bala.transform.position, pos_bala.transform.rotation);
	}
	public void DisparoPistola2(){
		SONIDODISPARO();
		Rigidbody projectile3 = Instantiate(projectile, pos_bala2.transform.position, pos_bala2.transform.rotation) as Rigidbody;
		
		projectile3.velocity = pos_bala2.transform.TransformDirection(Vector3.forward * 55);
		
		Instantiate(fuego, pos_bala2.transform.position, pos_bala2.transform.rotation);
	}
	

	/// <summary>
	/// Pitch is set after PlayOneShot, so the value 1 applies to this shot and clears any random
	/// pitch the metal or drag sounds left.
	/// </summary>
	private void SONIDODISPARO(){
		    GetComponent<AudioSource>().PlayOneShot(sonidopistola, 0.3f);
			GetComponent<AudioSource>().pitch=1;
	}
	private void SONIDOMISIL(){
		    GetComponent<AudioSource>().PlayOneShot(sonidoMISIL, 0.1f);
			GetComponent<AudioSource>().pitch=1;
	}
	/// <summary>
	/// Pitch is drawn between 0.7 and 1.4 and stays on the source until another method changes it.
	/// </summary>
	private void SONIDOarrastrar(){
			GetComponent<AudioSource>().PlayOneShot(sonidoarrastrar, 0.4f); 
			GetComponent<AudioSource>().pitch=Random.Range(0.7f, 1.4f);
	}
	/// <summary>
	/// Footstep, dinosaur and explosion sounds leave pitch alone, so they play at the last value
	/// set.
	/// </summary>
	private void SONIDOpasos(){
		GetComponent<AudioSource>().PlayOneShot(pasossonido, 1f); 
	}
	private void SONIDOmetal(){
		 GetComponent<AudioSource>().PlayOneShot(metal, 0.5f); 
		GetComponent<AudioSource>().pitch=Random.Range(0.4f, 1.5f); 
			
	}
	private void SONIDOmetalsuave(){
		 GetComponent<AudioSource>().PlayOneShot(metalsuave, 0.4f); 
		GetComponent<AudioSource>().pitch=Random.Range(0.9f, 1.2f); 
			
	}
	private void SONIDOmetalcorredera(){
		 GetComponent<AudioSource>().PlayOneShot(metalcorredera, 0.4f); 
		GetComponent<AudioSource>().pitch=Random.Range(0.9f, 1.2f); 
			
	}
	private void SONIDOdinosaurio(){
		 GetComponent<AudioSource>().PlayOneShot(sonidodinosaurio, 0.4f); 
			
	}	
	private void SONIDOExplosion(){
		GetComponent<AudioSource>().PlayOneShot(sonidoexplosion, 0.4f); 
				
	}	
}
