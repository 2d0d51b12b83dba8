/*
 * A missile that sits disabled on its launcher until disparar fires it. When the Person object
 * exists, disparar detaches the missile, enables it and its effects, and plays the launcher
 * opening animation. While enabled, Update flies it 23 units per second along local x. Contact
 * handlers either drop it under gravity on AnulaMissel or call explosao, which pushes nearby
 * bodies, spawns effects, detaches the smoke to fade on its own and destroys the missile's parent.
 */
using UnityEngine;

public class Missel : DestroyInimigos {
	public bool recarregando = true,ativo = true,disparado;
	GameObject expl;
	public GameObject somExplosao, Explosao;
	
	// Use this for initialization
	void Start () {
		name = "Tiro";
		transform.FindChild("FumacaMIssel").GetComponent<ParticleSystem>().enableEmission = false;
		expl = (GameObject) Resources.Load("explosaoMissel") ;
		transform.FindChild("FumacaPropulsor0").gameObject.SetActive(false);

		GetComponent<BoxCollider2D>().enabled = false;
		// Turning the script off stops Update and makes the trigger handlers ignore contacts until
		// disparar runs.
		enabled = false;
	}
	public void disparar(){
		if(GameObject.Find("Person")){
		GetComponent<AudioSource>().PlayDelayed(0.35f);
		enabled = true;
		transform.parent = null;
		transform.FindChild("FumacaMIssel").GetComponent<ParticleSystem>().enableEmission = true;
		name = "atirado";
		rigidbody2D.mass = 0.1f;
		GetComponent<BoxCollider2D>().enabled = true;
		transform.FindChild("FumacaPropulsor0").gameObject.SetActive(true);
		transform.FindChild("foguete").renderer.enabled = true;
		GameObject.Find ("Arma1Suporte_0").animation["MisselCanhaoAbrir"].speed = 1.5f;
		GameObject.Find ("Arma1Suporte_0").animation.Play();
			transform.FindChild("Propulsao").GetComponent<ParticleSystem>().Play();
		}
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(23 * Time.deltaTime,0,0);
	}
	void OnTriggerExit2D(Collider2D c){
		// While the script is enabled, leaving an AnulaMissel zone makes the collider solid, so
		// later contacts reach OnCollisionEnter2D.
		if(enabled && c.gameObject.tag =="AnulaMissel"){
			collider2D.isTrigger = false;
		}
	}
	void OnTriggerEnter2D(Collider2D c){
		if(enabled){
			GameObject g = c.gameObject;
			if(g.tag =="AnulaMissel"){
				enabled = false;
				collider2D.enabled = true;
				rigidbody2D.gravityScale = 2.5f;
				rigidbody2D.mass = 30;
				rigidbody2D.velocity = new Vector2(180*Time.deltaTime,0);
			}else if(g.tag !="robo" && g.tag !="neutroMissel"){
					if(g.tag =="Explodir"){
						explosao();
						if(g.GetComponent<ParteInimigo>()){
						g = g.GetComponent<ParteInimigo>().GetPai();
						}
						DestroyObjetoColisor(g);
					}else if(g.name != "Person"){
						explosao();
					}
				}
		}
	}
public	void OnCollisionEnter2D(Collision2D c){
		// Only impacts faster than 25 units per second destroy what was hit and detonate the
		// missile.
		if(c.relativeVelocity.magnitude > 25 ){
			DestroyObjetoColisor(c.gameObject);
			explosao();
		}
	}
	public void explosao(){
		try{
			Vector3 t = transform.position;
		
			// Bodies within radius 5, other than the player and a fired missile, get a fixed push
			// of (1000, 1000).
			Collider2D[] colliders=  Physics2D.OverlapCircleAll(new Vector2(t.x,t.y),5);
			Instantiate(Explosao, transform.position, new Quaternion());
			foreach(Collider2D C in colliders){
				if(C.rigidbody2D && C.name !="Person" & C.name != "atirado"){
					C.rigidbody2D.AddForce( new Vector2(1000,1000));
				}
			}
			if(somExplosao){
				Instantiate(somExplosao,transform.position,transform.rotation);
			}
			transform.FindChild("FumacaMIssel").GetComponent<ParticleSystem>().enableEmission = false;
			transform.FindChild("FumacaMIssel").gameObject.AddComponent<SystemDestroy>().time +=5;
			transform.FindChild("FumacaPropulsor0").gameObject.AddComponent<SystemDestroy>();
			transform.FindChild("FumacaPropulsor0").GetComponent<TrailRenderer>().transform.parent = null;
			transform.FindChild("FumacaMIssel").GetComponent<ParticleSystem>().transform.parent = null;
			// The effects are unparented before the parent is destroyed so they can outlive the
			// missile; if any step throws, the catch destroys this object instead.
			Destroy (transform.parent.gameObject);
			transform.GetChild(0).GetChild(0).GetComponent<ParticleEmitter>().emit = false;
			transform.GetChild(0).GetChild(1).GetComponent<ParticleEmitter>().emit = false;
			transform.GetChild(0).parent = null;
		}catch{
			
			Destroy (gameObject);
		}
	}
}
