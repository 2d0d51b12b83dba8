using UnityEngine;

/// <summary>
/// On "eixo": with controls on, thrust turns the gun up and otherwise it turns back down,
/// between anguloMin and anguloMax.
/// </summary>
public class ControleMetralhadora : ControlTiro {
	public static bool ControlesAtivados = false;
	public static bool desligarControles = false;
	public float velocidade = 40, anguloMin = 0, anguloMax = 45;
	float angulo;
	bool subir;
	void Start () {
		ControlesAtivados = false;
		desligarControles = false;
	}
	void Update () {
		if(ControlesAtivados && !desligarControles){
			subir = Propulsao();
			angulo += (subir ? velocidade : -velocidade) * Time.deltaTime;
			if(angulo > anguloMax){
				angulo = anguloMax;
			}
			if(angulo < anguloMin){
				angulo = anguloMin;
			}
			transform.rotation = Quaternion.Euler(0, 0, angulo);
		}
	}
	public void caindo(){
		subir = false;
	}
}
