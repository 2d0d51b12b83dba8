/*
 * A projectile derived from DestroyInimigos. Start enables its collider and hides its smoke, flash
 * and explosion children, and Update moves it along local x by velocidade per second. A trigger
 * hit on an AnulaMissel object turns it into a falling physics body. Any other hit, except objects
 * tagged robo or neutroMissel, calls Explosao, which shows those children, removes this script and
 * the collider, stops trail emission and schedules removal after 2 seconds. Explodir hits also
 * pass the enemy, or its owner found through ParteInimigo, to DestroyObjetoColisor.
 */
using UnityEngine;

public class MetralhadoraParticulas : DestroyInimigos {
	public float velocidade = -8f;
	void Start () {
		collider2D.enabled = true;
		name = "InimigoTiro";
		rigidbody2D.mass = 80;
		transform.FindChild("FumacaPretaTiroMetralha").gameObject.SetActive(false);
		transform.FindChild("ClaraoTiroMetralha").gameObject.SetActive(false);
		transform.FindChild("Explosao").gameObject.SetActive(false);

	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate(velocidade * Time.deltaTime,0,0);
	}
	public void Explosao(){
		rigidbody2D.velocity = new Vector2(0,0);
		rigidbody2D.isKinematic = true;
		transform.FindChild("FumacaPretaTiroMetralha").gameObject.SetActive(true);
		transform.FindChild("ClaraoTiroMetralha").gameObject.SetActive(true);
		transform.FindChild("Explosao").gameObject.SetActive(true);
		// Removing the script stops Update from moving the object, while the shown children keep
		// playing until SystemDestroy removes it.
		Destroy (this);
		Destroy (collider2D);
		transform.FindChild("CabecaTrail").particleSystem.enableEmission = false;
		transform.FindChild("trail").particleSystem.enableEmission = false;
		gameObject.AddComponent<SystemDestroy>().time = 2;
	}
	void OnTriggerEnter2D(Collider2D c){
		GameObject g = c.gameObject;
		if(g.tag =="AnulaMissel"){
			gameObject.GetComponent<Missel>().enabled = false;
			collider2D.enabled = true;
			rigidbody2D.gravityScale = 2.5f;
			rigidbody2D.mass = 30;
			// The velocity scales with the frame time, so 180 × 0.02 s gives 3.6 units per second.
			rigidbody2D.velocity = new Vector2(180*Time.deltaTime,0);
		}else if(g.tag !="robo" && g.tag !="neutroMissel"){
				Explosao();
				if(g.tag =="Explodir"){
					if(g.GetComponent<ParteInimigo>()){
						// A hit on a part is redirected to the object that owns it, so the whole
						// enemy is destroyed.
						g = g.GetComponent<ParteInimigo>().GetPai();
					}
						DestroyObjetoColisor(g);
				}
			}
	}
	
	void explosao(){
		try{
			Vector3 t = transform.position;
			Collider2D[] colliders=  Physics2D.OverlapCircleAll(new Vector2(t.x,t.y),5);
			foreach(Collider2D C in colliders){
				if(C.rigidbody2D && C.name !="Person" & C.name != "atirado"){
					C.rigidbody2D.AddForce( new Vector2(1000,1000));
				}
			}
			
			transform.FindChild("FumacaPropulsor0").GetComponent<TrailRenderer>().transform.parent = null;
			transform.FindChild("FumacaMIssel").GetComponent<ParticleSystem>().enableEmission = false;
			transform.FindChild("FumacaMIssel").GetComponent<ParticleSystem>().transform.parent = null;
			transform.FindChild("FumacaMIssel").gameObject.AddComponent<SystemDestroy>();
			transform.FindChild("FumacaPropulsor0").gameObject.AddComponent<SystemDestroy>();
			Destroy (transform.parent.gameObject);
			transform.GetChild(0).GetChild(0).GetComponent<ParticleEmitter>().emit = false;
			transform.GetChild(0).GetChild(1).GetComponent<ParticleEmitter>().emit = false;
			transform.GetChild(0).parent = null;
		}catch{}
		
	}
}
