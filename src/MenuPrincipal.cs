/*
 * Drives the main menu from the keyboard or a gamepad by moving the object named "Seletor" over
 * the current item. Two indices carry the state: y picks one of six main entries (three mission
 * groups, achievements, controls, quit), and x is -1 while on that list or the index of a phase
 * inside the opened group. Update ignores input until a 4-second countdown ends or
 * menuIntro.iniciado is set. It then sends down, confirm and pause presses to handlers that change
 * x and y, and each handler repositions the selector. addFase fills the phase arrays that bound x.
 */
using UnityEngine;

public class MenuPrincipal : MonoBehaviour {

	/// <summary>
	/// -1 means the main list is active; 0 or more indexes the phase array of group y.
	/// </summary>
	public int x = -1;
	public int y = 0;
	/// <summary>
	/// Only its Length is read here, as the count of main entries that y wraps at.
	/// </summary>
	public int[] btPrincipais = new int[6];
	/// <summary>
	/// Filled through addFase; these lengths (10, 10, 4) are where x wraps when cycling inside a
	/// group.
	/// </summary>
	public AbrirFase[] fases1 = new AbrirFase[10], fases2= new AbrirFase[10], fases3= new AbrirFase[4];
	public btMissaoGrupo Grupo1, Grupo2, Grupo3;
	public chamarControles controlesConfig, conquistas;
	private bool pressBaixar=true;
	private float delayBaixar;
	private float iniciar = 4f;
	// Use this for initialization
	void Start () {

	}
	
	// Update is called once per frame
	void Update () {
		if (iniciar <= 0 || menuIntro.iniciado) {
			// While the axis is held, the first branch is false, so delayBaixar builds up; past
			// 0.3 s pressBaixar re-arms, giving about one step every 0.3 s.
			if ((Input.GetButtonDown ("action2:fly") || Mathf.Abs (Input.GetAxis ("action2:fly")) > 0.1f) && pressBaixar) {
				pressAbaixo ();
				pressBaixar = false;
				delayBaixar = 0;
			} else if (delayBaixar >0.3f) {
				pressBaixar = true;
			} else {
				delayBaixar+=Time.deltaTime;
			}
			if (Input.GetButtonDown ("action1:Shoot")) {
				pressEnter ();
			}
			
			if (Input.GetButtonDown ("pause")) {
				pressEsc ();
			}
		} else {
			iniciar-=Time.deltaTime;
		}
		// Runs every frame, during the countdown too, so the selector follows x and y at all
		// times.
		posicionaSeletor ();
		
	}
	void pressEnter() {
		print ("ENTER");
		// On the main list, a group entry opens that group with x at 0, its first phase; entry 5
		// quits the application.
		if (x == -1) {
			switch (y) {
			case 0:
				Grupo1.mostrar();
				x++;
				GameObject.Find("Seletor").transform.position=Grupo1.transform.position;
				break;
			case 1:
				Grupo2.mostrar();
				x++;
				GameObject.Find("Seletor").transform.position=Grupo2.transform.position;
				break;
			case 2:
				Grupo3.mostrar();
				x++;
				GameObject.Find("Seletor").transform.position=Grupo3.transform.position;
				break;
			case 3:
				conquistas.m.apresenta();
				x++;
				break;
			case 4:
				controlesConfig.m.apresenta();
				x++;
				break;
			case 5:
				Application.Quit();
				break;
			default:
				x=0;
				break;
			}
		} else {
			// Inside a group, Enter opens phase x of group y; other y values do nothing here.
			switch(y){
			case 0:
				fases1[x].abrirFase();
				break;
			case 1:
				fases2[x].abrirFase();
				break;
			case 2:
				fases3[x].abrirFase();
				break;
			}
		}
		print ("x" + x + "y" + y);
	}
	
	void pressEsc() {
		// Any open group or panel returns to the main list with y unchanged, so the selector lands
		// back on that entry.
		if (x >= 0) {
			switch (y) {
			case 0:
				x=-1;
				break;
			case 1:
				x=-1;
				break;
			case 2:
				x=-1;
				break;
			default:
				x=-1;
				break;
			}	
		}
		posicionaSeletor ();
	}
	
	void pressAbaixo () {
		print("BAIXO");
		if (x == -1) {
			// Main list wraps: y = 5 becomes 6, equals btPrincipais.Length, and goes to 0.
			y++;
			if (y == btPrincipais.Length) {
				y=0;
			}
		} else {
			// Inside a group, e.g. group 3 at x = 3 steps to 4, equals fases3.Length, and wraps to
			// 0.
			x++;
			if(y==0 && x==fases1.Length){
				x=0;
			}
			if(y==1 && x==fases2.Length){
				x=0;
			}
			if(y==2 && x==fases3.Length){
				x=0;
			}	
		}
		posicionaSeletor ();
	}
	
	/// <summary>
	/// Finds "Seletor" by name on each call; for groups, x == -1 targets the group button and
	/// otherwise the phase button.
	/// </summary>
	void posicionaSeletor(){
		switch(y){
		case 0:
			if(x==-1){
				GameObject.Find("Seletor").transform.position=Grupo1.transform.position;
			}else{
				GameObject.Find("Seletor").transform.position=fases1[x].transform.position;
			}
			break;
		case 1:
			if(x==-1){
				GameObject.Find("Seletor").transform.position=Grupo2.transform.position;
			}else{
				GameObject.Find("Seletor").transform.position=fases2[x].transform.position;
			}
			break;
		case 2:
			if(x==-1){
				GameObject.Find("Seletor").transform.position=Grupo3.transform.position;
			}else{
				GameObject.Find("Seletor").transform.position=fases3[x].transform.position;
			}
			break;
		case 3:
			GameObject.Find("Seletor").transform.position=conquistas.transform.position;
			break;
		case 4:
			GameObject.Find("Seletor").transform.position=controlesConfig.transform.position;
			break;
		case 5:
			GameObject.Find("Seletor").transform.position=GameObject.Find("btSair").transform.position;
			break;
		default:
			break;
		}
	}

	/// <summary>
	/// fase is 1-based, so phase 1 goes to index 0; a Grupo outside 1 to 3 is ignored.
	/// </summary>
	public void addFase(int Grupo, int fase, AbrirFase bt){
		switch (Grupo) {
		case 1:
			fases1[fase-1]=bt;
			break;
		case 2:
			fases2[fase-1]=bt;
			break;
		case 3:
			fases3[fase-1]=bt;
			break;
		}
	}


}
