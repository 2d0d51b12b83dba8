/*
 * Moves the green monster left at 2.5 units per second in physics steps while locomover is set,
 * and spawns rising bubbles from point, at most qtdMax in total.
 */
using UnityEngine;

public class mosntroVerdeLocomover : MonoBehaviour {



	public bool locomover = false;

	public GameObject bolha;
	public GameObject veia;
	public Transform point;
	int qtd=0;
	public int qtdMax=15;
	void FixedUpdate () {
		
		if (locomover) {
			transform.Translate(-2.5f * Time.fixedDeltaTime,0,0);		
		}
	}

	/// <summary>
	/// Each bubble starts at scale 0.4 with its collider off, gets an upward push and is set to
	/// grow; veia stays visible until finalizaNovaBolha hides it.
	/// </summary>
	void novaBolha(){
		if (qtd < qtdMax) {
			veia.renderer.enabled=true;
			GameObject bol = (GameObject)Instantiate (bolha, point.position, bolha.transform.rotation);
			bol.collider2D.enabled=false;
			bol.transform.localScale = new Vector3 (0.4f,0.4f,0);
			bol.rigidbody2D.AddForce(new Vector2(0,500.5f*Time.deltaTime));
			bol.GetComponent<BolhaVida>().crescer=true;
			qtd++;
		}
	}

	void finalizaNovaBolha(){
		veia.renderer.enabled = false;
	}
}
