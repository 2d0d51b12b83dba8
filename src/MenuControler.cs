/*
 * Runs a pause or end-of-level menu that sets the time scale to zero and steps its entry animation
 * by hand from wall-clock time, because frozen time does not advance it. Start records the
 * previous time scale. OnGUI advances the clip while avancar is true and shows the score boards
 * once it passes 0.99. After retroceder, OnGUI rewinds the clip and, at zero, restores the time
 * scale and destroys the menu. The static pause flag is shared with the menu buttons.
 */
using UnityEngine;
using System;

public class MenuControler : MonoBehaviour {
	public Sprite voltar;
	public float velocidade = 0.001f;
	float scaleAnterior;
public	bool avancar = true;
	System.DateTime d;
public	float  time;
	public GameObject placarPontos, placarTotal;
	public bool iniPlacares = true;
	public static bool pause = true;
	public MenuBtReinicar[] bts;
	void Start () {
		GameObject aberto =GameObject.Find("Menu");
		// Only one menu may exist; a copy started while another "Menu" is shown destroys itself.
		if(aberto && aberto != gameObject){
			Destroy(gameObject);
			return;
		}
		d = System.DateTime.Now;
		scaleAnterior =	Time.timeScale;
		Time.timeScale = 0;
		name = "Menu";
		GameObject.Find("Main Camera").GetComponent<AudioListener>().enabled = false;
		foreach(MenuBtReinicar bt in bts){
			bt.gameObject.SetActive(bt);
		}
	}
	void OnGUI(){
		// d holds the previous clock reading, and the elapsed seconds drive the clip; with
		// velocidade 0.001 the step is 0.6 per second, so the clip goes from 0 to 1 in about 1.7
		// seconds.
		if(d < System.DateTime.Now){
			TimeSpan t = DateTime.Now - d;
			double segundos = t.TotalSeconds;
			d = DateTime.Now;
		time = animation["MenuEntrar"].time;
		if(animation["MenuEntrar"].time > 0.99f){
			pontos();
		}if(avancar){
			// Gaps of a second or more are skipped so the clip does not jump after a stall.
			if(segundos <1){
				animation["MenuEntrar"].time +=Convert.ToSingle(velocidade * segundos * 600);
			}
		}else{
			if(animation["MenuEntrar"].time > 0 ){
				animation["MenuEntrar"].time -=Convert.ToSingle(velocidade * segundos * 600);
			}else{
				Time.timeScale = scaleAnterior;
				Destroy(gameObject);
			}
		}
		}else{
			d = DateTime.Now;
		}
		// A negative speed ends the menu once the end-of-level clip is back at zero, and also
		// clears pause.
		if(velocidade < 0 && animation["menuFimFase"].time <= 0 ){
			Time.timeScale = scaleAnterior;
			Destroy(gameObject);
			pause = false;
		}
	}
	void pontos(){
		if(iniPlacares && !pause){
			// Checkpoint 0 gives 3000 and each later checkpoint costs 1000, so checkpoint 2 gives
			// 1000; only exactly 3000 is saved as a record.
			int Tpontos =3000 - 1000 * Checkpoint.checkpointIniciado;
			if(Tpontos>9999){
				Tpontos = 9999;
			}
			// Fewer than five enemies alive earns 2000 less 250 each, so 2 alive gives 1500; five
			// or more earn nothing.
			int bonus = ContadorInimigos.qtdInimigosVivos<5? 2000 - ContadorInimigos.qtdInimigosVivos * 250:0;
			if(bonus>9999){
				bonus = 9999;
			}
			int bonus2 =0;
			// A ratio of kills to shots; e.g. 30 kills from 60 shots give 500, and a ratio of 10
			// or more is capped at 9999. No shot fired gives no bonus.
			if(mostrarPontos.qtdTiros == 0){
				bonus2 = 0;
			}else if(((float)mostrarPontos.qtdAbatidos/mostrarPontos.qtdTiros)<10){
				bonus2 = Convert.ToInt32(1000 *((float)mostrarPontos.qtdAbatidos/mostrarPontos.qtdTiros));
			}else{
				bonus2=9999;
			}
			// Cleared so the boards are built and the result saved only once per menu.
			iniPlacares = false;
			GameObject P;
			P = (GameObject)Instantiate(placarPontos,new Vector3(),GameObject.Find("pointsAd01").transform.rotation);
			P.transform.parent = GameObject.Find("pointsAd01").transform;
			P.transform.localPosition=new Vector3(0,0,0);
			P.GetComponent<PontosMenu>().pontos = Tpontos;
			P.GetComponent<PontosMenu>().icone(0);
			if(Tpontos>=3000){
				P.GetComponent<PontosMenu>().conquista = true;
			}
			P = (GameObject)Instantiate(placarPontos,new Vector3(),GameObject.Find("pointsAd02").transform.rotation);
			P.transform.parent = GameObject.Find("pointsAd02").transform;
			P.transform.localPosition = new Vector3(0,0,0);
			P.GetComponent<PontosMenu>().pontos = bonus;
			P.GetComponent<PontosMenu>().delay = 0.5f;
			P.GetComponent<PontosMenu>().icone(2);
			if(bonus>=2000){
				P.GetComponent<PontosMenu>().conquista = true;
			}
			P = (GameObject)Instantiate(placarPontos,new Vector3(),GameObject.Find("pointsAd03").transform.rotation);
			P.transform.parent = GameObject.Find("pointsAd03").transform;
			P.transform.localPosition = new Vector3(0,0,0);
			P.GetComponent<PontosMenu>().pontos = bonus2;
			P.GetComponent<PontosMenu>().delay = 1;
			P.GetComponent<PontosMenu>().icone(1);
			if(bonus2>=1000){
				P.GetComponent<PontosMenu>().conquista = true;
			}
			P = (GameObject)Instantiate(placarTotal,new Vector3(),GameObject.Find("pointsAd04").transform.rotation);
			P.transform.parent = GameObject.Find("pointsAd04").transform;
			P.transform.localPosition =new Vector3(0,0,0);
			// The total adds the three bonuses to the running score held by mostrarPontos.
			P.GetComponent<PontosMenu>().pontos = Tpontos+bonus+mostrarPontos.pontos+bonus2;
			P.GetComponent<PontosMenu>().delay = 1.5f;
			pause = true;
			// Scene index minus one, so scene 1 is saved as level 0.
			int fase = Application.loadedLevel-1;
			int pontost = Tpontos+bonus+mostrarPontos.pontos+bonus2;
			int recorde1 = Tpontos == 3000 ?1:0;
			int recorde2 = bonus >= 2000 ? 1:0;
			int recorde3 = bonus2 >= 1000 ? 1:0;
			BDfases.salvarDadosFase(fase,pontost,recorde1 ,recorde2,recorde3 );
		}
	}
	/// <summary>
	/// Creates a bare object carrying GameOverDelay and marks the player destroyed; the menu
	/// buttons read this flag to grey out the back option.
	/// </summary>
	public static void menu(){
		GameObject g = new GameObject();
		SpriteRobo.personDestruido = true;
		g.AddComponent<GameOverDelay>();
	}
	public void retroceder(){
		// Raising each button's limit past 1 lets its clip run on until the button destroys
		// itself.
		foreach(var bt in bts){
			bt.limite = 1.5f;
		}
		// The entry animation runs back; OnGUI then restores the time scale and destroys the menu.
		GameObject.Find("Main Camera").GetComponent<AudioListener>().enabled = true;
		// A fresh clock reading keeps the first rewind step small.
		d = System.DateTime.Now;
		animation["MenuEntrar"].time = animation["MenuEntrar"].length;
		avancar = false;
		pause = true;
	}
}
