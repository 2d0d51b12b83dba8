/*
 * A menu button whose flags choose what a click does: reload the level, open the checkpoint menu,
 * load scene 0, close the menu through MenuControler.retroceder, or load the next scene when
 * BDfases allows it. Start freezes its clip and greys out back and advance buttons that cannot be
 * used. While frame time is zero, LateUpdate maps the restart, mainMenu, pause and advance inputs
 * to the same actions. OnGUI plays the entry clip by wall-clock time after a delay.
 */
using UnityEngine;
using System;

public class MenuBtReinicar : MonoBehaviour {
	public bool reinicar, voltar, avancar, menu, OpcaoReiniciar;
	public float velocidade = 0.001f, limite = 0.5f, delay = 0.25f;
	public GameObject menuCheckpoints;
	System.DateTime d;
	bool funcionar = true;
	public float  time, tVida;
	void Start () {
		d = System.DateTime.Now;
		animation["BTS_entradaSaida"].speed = 0;
		if(voltar){
			if(FimFaseChekpoint.fimFase ||SpriteRobo.personDestruido){
				renderer.material.color = new Color(1,1,1,0.5f);
				transform.GetChild(0).gameObject.renderer.material.color = new Color(1,1,1,0.5f);
				voltar = false;
			}
		}
		if(avancar && !BDfases.PrxfaseLiberada(Application.loadedLevelName)){
			renderer.material.color = new Color(1,1,1,0.5f);
			transform.GetChild(0).gameObject.renderer.material.color = new Color(1,1,1,0.5f);
			avancar = false;
		}
	}
	void LateUpdate(){
		// Zero frame time marks the game as frozen by the menu.
		if(Time.deltaTime == 0){
			if(Input.GetButton("restart")){
				gameObject.transform.localScale *=0.8f;
				// The starting checkpoint is reset to 0 before reloading, and the time scale goes
				// back to 1 because the menu set it to zero.
				Checkpoint.checkpointIniciar =0;
				Application.LoadLevel(Application.loadedLevel);
				Time.timeScale = 1;
			}
			if(Input.GetButton("mainMenu")){
				Checkpoint.checkpointIniciar =0;
				gameObject.transform.localScale *=0.8f;
				Application.LoadLevel(0);
				Time.timeScale = 1;
			}
			if(Input.GetButtonDown("pause") && !MenuControler.pause){
				gameObject.transform.localScale *=0.8f;
				GameObject.Find("Menu").GetComponent<MenuControler>().retroceder();
			}
			if(Input.GetButton("advance") && BDfases.PrxfaseLiberada(Application.loadedLevelName)){
				Checkpoint.checkpointIniciar =0;
				gameObject.transform.localScale *=0.8f;
				Time.timeScale = 1;
				Application.LoadLevel(Application.loadedLevel +1);
			}
		}
	}
	public void OnMouseDown(){
		executaToque();
	}
	public void executaToque(){
		if(reinicar){
			gameObject.transform.localScale *=0.8f;
			Checkpoint.checkpointIniciar =0;
			Application.LoadLevel(Application.loadedLevel);
			Time.timeScale = 1;
		}
		if(OpcaoReiniciar){
			gameObject.transform.localScale *=0.8f;
			Instantiate(menuCheckpoints,transform.position,transform.rotation);
			transform.parent.parent.gameObject.SetActive(false);
		}
		if(menu){
			Checkpoint.checkpointIniciar =0;
			gameObject.transform.localScale *=0.8f;
			Application.LoadLevel(0);
			Time.timeScale = 1;
		}
		if(voltar && MenuControler.pause){
			gameObject.transform.localScale *=0.8f;
			GameObject.Find("Menu").GetComponent<MenuControler>().retroceder();
		}
		if(avancar && BDfases.PrxfaseLiberada(Application.loadedLevelName)){
			Checkpoint.checkpointIniciar =0;
			gameObject.transform.localScale *=0.8f;
			Time.timeScale = 1;
			Application.LoadLevel(Application.loadedLevel +1);
		}
	}
	void OnGUI(){
		if(funcionar){
			TimeSpan t = DateTime.Now - d;
			double segundos = t.TotalSeconds;
			d = DateTime.Now;
			if(d <= DateTime.Now){
				// With the default speed, tVida grows by 0.6 per second, so the default delay of
				// 0.25 holds the button still for about 0.4 seconds.
				if(delay < tVida ){
					if(segundos <1){
						// The clip is held at limite, 0.5 by default; retroceder raises it to 1.5,
						// so the clip passes 1 and the button is destroyed.
						if(animation["BTS_entradaSaida"].time < limite){
							animation["BTS_entradaSaida"].time +=Convert.ToSingle(velocidade * segundos * 600);
						}else{
							animation["BTS_entradaSaida"].time = limite;
						}
						if(animation["BTS_entradaSaida"].time >1){
							Destroy(gameObject);
						}
						time = animation["BTS_entradaSaida"].time;
					}else{
						d = DateTime.Now;
					}
				}else{ 
					tVida +=Convert.ToSingle(velocidade * segundos * 600);
				}
			}else{
				d = DateTime.Now;
			}
		}
	}
	void pararAnimaçao(){
		funcionar =false;
	}
}
