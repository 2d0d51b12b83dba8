/*
 * Runs the checkpoint menu, where y = 0 selects the restart button and y >= 1 selects checkpoint
 * entry y-1 in bts. y starts at Checkpoint.checkpointIniciar. OnGUI advances a clock, timeGeral,
 * from wall time, and input is read only once that clock passes 1.
 */
using UnityEngine;
using System.Collections;

public class menuCheckpoint : MonoBehaviour {

	public GameObject seletor;
	public MenuBtReinicar btReiniciar;
	
	public int y = 0;
	/// <summary>
	/// Entries are cast to btCkeckpoint on use; selector position y maps to entry y-1.
	/// </summary>
	public System.Collections.ArrayList bts = new System.Collections.ArrayList ();
	
	private bool pressBaixar=true;
	private float delayBaixar;
	public float time = 0f;
	public float tVida = 0f;

	
	private System.DateTime d;
	public float velocidade = 1f / 1000f;

	private float timeGeral = 0f;
	public float limite = 0.5f;
	public float delay = 0.25f;


	// Use this for initialization
	void Start () {
		y = Checkpoint.checkpointIniciar;
	}
	
	// Update is called once per frame
	void Update () {
		if (timeGeral > 1) {
			if (Input.GetButtonDown ("action2:fly") || Mathf.Abs (Input.GetAxis ("action2:fly")) > 0.1f) {
				if (pressBaixar) {
					pressAbaixo ();
					pressBaixar = false;
					delayBaixar = timeGeral;
				}
			}
			// A new down step is allowed once 0.15 timeGeral units have passed since the last one.
			if (delayBaixar + 0.15F < timeGeral) {
				pressBaixar = true;
			} 
			if (Input.GetButtonDown ("action1:Shoot")) {
				pressEnter ();
			}
			
			if (Input.GetButtonDown ("pause")) {
				pressEsc ();
			}
		}
		posicionaSeletor ();
		
	}
	void pressEnter() {
		if (y == 0) {
			btReiniciar.executaToque ();
		} else {
			((btCkeckpoint)bts [y-1]).abrir();
		}

	}
	
	void pressEsc() {

	}
	
	void pressAbaixo () {
		print("BAIXO");

		y++;
		// With 3 checkpoints y cycles 0, 1, 2, 3, 0.
		if (y == bts.Count+1) {
			y=0;
		}
		posicionaSeletor ();
	}
	
	void posicionaSeletor(){
		if (y == 0) {
			GameObject.Find("SeletorCH").transform.position = btReiniciar.transform.position;
		} else {
			GameObject.Find("SeletorCH").transform.position = ((btCkeckpoint)bts [y-1]).transform.position;
		}

	}


	void OnGUI() {
		// Each real second adds velocidade × 600, 0.6 by default, first to tVida until it passes
		// delay and then to timeGeral; a gap of one second or more adds nothing.
		System.TimeSpan t = System.DateTime.Now - d;
		double segundos = t.TotalSeconds;
		d = System.DateTime.Now;
		if (d <= System.DateTime.Now) {
			if (delay < tVida) {
				if (segundos < 1) {
					timeGeral += System.Convert.ToSingle (velocidade * segundos * 600);
				} else {
					d = System.DateTime.Now;
				}
			}else {
				tVida += System.Convert.ToSingle (velocidade * segundos * 600);
			}

		}else {
			d = System.DateTime.Now;
		}
	}
}
