/*
 * Ends the machine gun intro: it enables the controls, starts the swing clip at its midpoint and
 * calls caindo on the eixo controller.
 */
using UnityEngine;

public class MetralhadoraInica : MonoBehaviour {
	void terminaApresentacao(){
		ControleMetralhadora.ControlesAtivados = true;
		GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].time = GameObject.Find("MetralhadoraHaste").animation["ArmaBalanco"].length/2;
		ControleMetralhadora.desligarControles = false;					
		GameObject.Find("eixo").GetComponent<ControleMetralhadora>().caindo();
	}
}
