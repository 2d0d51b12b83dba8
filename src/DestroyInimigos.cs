using UnityEngine;

/// <summary>
/// What a hit destroys: an Inimigo enemy, the snake's head or one of its segments.
/// </summary>
public class DestroyInimigos : MonoBehaviour {
	public int pontosInimigo = 100;
	public bool ApenasInimigo(GameObject g){
		return g && g.GetComponent<Inimigo>();
	}
	public bool DestroyObjetoColisor(GameObject g){
		if(ApenasInimigo(g)){
			mostrarPontos.qtdAbatidos++;
			GameObject.Find("Main Camera").GetComponent<mostrarPontos>().mostrarPt(pontosInimigo, g.transform.position);
			Destroy(g);
			return true;
		}
		if(!g){
			return false;
		}
		monstroSerpente serpente = g.GetComponent<monstroSerpente>();
		if(serpente){
			serpente.DestroyCabeca();
			return true;
		}
		Gomos gomo = g.GetComponent<Gomos>();
		if(gomo){
			int i = System.Array.IndexOf(gomo.serpente.gomos, g);
			if(i >= 0){
				gomo.serpente.RemoverGomo(i);
			}
			return true;
		}
		return false;
	}
}
