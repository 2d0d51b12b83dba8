using UnityEngine;

/// <summary>
/// On "Main Camera": the stage's points, kills and shots, and the points shown where they were won.
/// </summary>
public class mostrarPontos : MonoBehaviour {
	public static int pontos, qtdAbatidos, qtdTiros;
	public GameObject pontosPrefab;
	void Start () {
		pontos = 0;
		qtdAbatidos = 0;
		qtdTiros = 0;
	}
	public void abater10(){
		pontos -= 10;
	}
	public void mostrarPt(int pt, Vector3 pos){
		pontos += pt;
		GameObject p = (GameObject)Instantiate(pontosPrefab, pos, pontosPrefab.transform.rotation);
		p.GetComponent<PontosMenu>().pontos = pt;
	}
}
