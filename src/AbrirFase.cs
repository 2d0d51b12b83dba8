using UnityEngine;

/// <summary>
/// A stage button of a group: it registers with MenuPrincipal and opens the stage-info screen
/// for its level.
/// </summary>
public class AbrirFase : MonoBehaviour {
	public static int fase;
	public string FaseID = "1";
	public GameObject telaInfo;
	int grupo;
	void Start () {
		grupo = int.Parse(btMissaoGrupo.GRUPO);
		GameObject.Find("MenuPrincipal").GetComponent<MenuPrincipal>().addFase(grupo, int.Parse(FaseID), this);
	}
	void OnMouseDown(){
		abrirFase();
	}
	public void abrirFase(){
		fase = (grupo - 1) * 10 + int.Parse(FaseID);
		telaInfo.SetActive(true);
		telaInfo.animation["TelaAbrir"].speed = 1;
		telaInfo.animation.Play("TelaAbrir");
	}
	public void sairRe(){
		Destroy(gameObject);
	}
}
