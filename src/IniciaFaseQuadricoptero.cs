/*
 * Keeps the player pinned to a seat point on a carrier while it moves, then releases the player
 * when the carrier's trigger reaches the unload marker. Start finds the player, seat and body
 * objects, disables the robot sprite script and stops the lift turbines. LateUpdate snaps the
 * player and body to the seat every frame until OnTriggerEnter2D sets finaliza, after which it
 * only re-enables the jetpack.
 */
using UnityEngine;

public class IniciaFaseQuadricoptero : MonoBehaviour {

	GameObject person;
	GameObject posPerson;
	GameObject corpo;
	public ParticleSystem[] turbinasSusbir;
	public ParticleSystem[] fumaçasSubir;
	public AudioSource somTurbina;
	bool finaliza  = false;
	void Start () {
	
		person = GameObject.Find("Person");
		posPerson = GameObject.Find("ptPerson");
		corpo = GameObject.Find("PersonRoboCorpo1");
		person.GetComponent<SpriteRobo>().enabled = false;
		person.transform.position = posPerson.transform.position;
		// Detached so the marker keeps its world position while the carrier flies into it;
		// OnTriggerEnter2D matches it by this name.
		GameObject.Find ("PtDescarregar").transform.parent = null;
		print ("descarregaem iniciada");
		GetComponent<AudioSource>().Play();

		foreach (ParticleSystem S in turbinasSusbir) {
			S.Stop();
		}
		controlePerson.JetPackAtivado = false;
	}
	void LateUpdate(){
		if(!finaliza){
			// Runs after movement, so the player and body end each frame on the seat, and velocity
			// is zeroed so physics cannot carry the player off.
			person.transform.position = posPerson.transform.position;
			corpo.transform.position = posPerson.transform.position;
			corpo.transform.rotation = transform.rotation;
			person.rigidbody2D.velocity = new Vector2( 0,0 );
			GameObject.Find ("Main Camera").GetComponent<cameraTremer>().ShakeEterno();
		}else{

			controlePerson.JetPackAtivado = true;
		}
	}
	
	void OnTriggerEnter2D(Collider2D c){

		 if (c.transform.name == "PtDescarregar"){
			controlePerson.JetPackAtivado = false;
			foreach (ParticleSystem S in turbinasSusbir) {
				S.Play();
			} 
			foreach (ParticleSystem F in fumaçasSubir) {
				F.emissionRate = F.emissionRate * 2.5f;
			}
			GameObject.Find ("Main Camera").GetComponent<cameraTremer>().ShakeEternoFinalizar();
			somTurbina.volume = 1;
			person.rigidbody2D.velocity = new Vector2( 0,0 );
			GameObject.Find("QuadSaida").animation.Play();
			Destroy (c.gameObject);
			person.GetComponent<SpriteRobo>().enabled = true;
			// A negative gravity scale makes the carrier drift upward after unloading.
			rigidbody2D.gravityScale = -0.45f;
			finaliza = true;
			GameObject.Find ("Main Camera").GetComponent<GestorInimigos>().enabled = true;
			GameObject.Find ("btPular").GetComponent<controlePerson>().caindo();
		} 
	}
}
