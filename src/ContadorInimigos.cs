using UnityEngine;

/// <summary>
/// Counts the Inimigo enemies alive now.
/// </summary>
public class ContadorInimigos : MonoBehaviour {
	public static int qtdInimigosVivos;
	void Update () {
		int n = 0;
		foreach(GameObject g in GameObject.FindGameObjectsWithTag("Explodir")){
			if(g.GetComponent<Inimigo>()){
				n++;
			}
		}
		qtdInimigosVivos = n;
	}
}
