/*
 * Fills texto with pontos once delay seconds of wall-clock time have passed since Start, and sets
 * the medal from conquista at the same time. icone and layerSprite restyle the board on demand.
 */
using UnityEngine;

/// <summary>
/// Scoreboard: writes pontos once delay seconds of real time have passed, since menus run with
/// time stopped.
/// </summary>
public class PontosMenu : MonoBehaviour {
	public int pontos;
	public float delay = 0;
	public bool conquista;
	public Vector3 scalePontos = new Vector3(1, 1, 1);
	public TextMesh texto;
	public GameObject medalha;
	public GameObject[] icones;
	public SpriteRenderer[] sprites;
	System.DateTime inicio;
	bool escrito;
	void Start () {
		inicio = System.DateTime.Now;
	}
	void Update () {
		// escrito makes this one-shot; with delay 0, it writes on the first Update.
		if(!escrito && (System.DateTime.Now - inicio).TotalSeconds >= delay){
			escrito = true;
			texto.transform.localScale = scalePontos;
			escrever(pontos.ToString());
			if(medalha){
				medalha.SetActive(conquista);
			}
		}
	}
	/// <summary>
	/// An index outside the array hides every icon.
	/// </summary>
	public void icone(int i){
		for(int n = 0; n < icones.Length; n++){
			icones[n].SetActive(n == i);
		}
	}
	public void layerSprite(int ordem){
		foreach(SpriteRenderer s in sprites){
			s.sortingOrder = ordem;
		}
	}
	public void escrever(string s){
		texto.text = s;
	}
}
