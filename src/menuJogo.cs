/*
 * Runs the end-of-level menu, moving "Seletor" over four buttons (Menu, Reiniciar, Avancar,
 * Voltar) indexed by y from 0 to 3. Start preselects Reiniciar or Avancar from the MenuControler
 * on the object named "Menu". Input waits until timeGeral passes 1, which OnGUI advances from wall
 * time as in the checkpoint menu. Confirm forwards to the selected button's executaToque, and
 * pause always acts as Voltar.
 */
using UnityEngine;

public class menuJogo : MonoBehaviour {

	public GameObject seletor;
	public MenuBtReinicar btMenu, btReiniciar, btAvancar, btVoltar;
	public int x = -1;
	public int y = 0;
	public int[] btPrincipais = new int[6];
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
		// If iniPlacares is true, Reiniciar (y = 1) is preselected, otherwise Avancar (y = 2).
		if (GameObject.Find ("Menu").GetComponent<MenuControler> ().iniPlacares) {
			y = 1;
		} else {
			y = 2;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Once Back runs the menu in reverse, its buttons destroy themselves; input and the selector stop.
		if (!GetComponent<MenuControler> ().avancar) {
			return;
		}
		if (timeGeral > 1) {
			if (Input.GetButtonDown ("action2:fly") || Mathf.Abs (Input.GetAxis ("action2:fly")) > 0.1f) {
				if (pressBaixar) {
					pressAbaixo ();
					pressBaixar = false;
					delayBaixar = timeGeral;
				}
			}
			// After a step, another down step is allowed only once timeGeral has moved 0.15 past
			// it.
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
		// Each case calls the button's own executaToque, so keyboard and touch end up doing the
		// same thing.
		switch (y) {
		case 0:
			btMenu.executaToque ();
			break;
		case 1:
			btReiniciar.executaToque ();
			break;
		case 2:
			btAvancar.executaToque ();
			break;
		case 3:
			btVoltar.executaToque ();
			break;
		default:
			x = 0;
			break;
		}
	}
	
	void pressEsc() {
		// Works from any y, without moving the selector to Voltar first.
		btVoltar.executaToque ();
	}
	
	void pressAbaixo () {
		print("BAIXO");
		y++;
		// Four buttons, so y = 3 wraps to 0.
		if (y == 4) {
			y=0;
		}
		posicionaSeletor ();
	}
	
	void posicionaSeletor(){
		switch (y) {
		case 0:
			GameObject.Find("Seletor").transform.position=btMenu.transform.position;
			break;
		case 1:
			GameObject.Find("Seletor").transform.position=btReiniciar.transform.position;
			break;
		case 2:
			GameObject.Find("Seletor").transform.position=btAvancar.transform.position;
			break;
		case 3:
			GameObject.Find("Seletor").transform.position=btVoltar.transform.position;
			break;
		default:
			break;
		}

	}

	void OnGUI() {
		// Each real second adds velocidade × 600 (0.6 by default), first to tVida until it passes
		// delay, then to timeGeral; a gap of a second or more adds nothing, so input opens after
		// about 1.7 s of steady frames.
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
