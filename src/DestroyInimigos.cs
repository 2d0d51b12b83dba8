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
		if(g && g.GetComponent<monstroSerpente>()){
			g.GetComponent<monstroSerpente>().DestroyCabeca();
			return true;
		}
		if(g && g.GetComponent<Gomos>()){
			monstroSerpente s = g.GetComponent<Gomos>().serpente;
			int i = System.Array.IndexOf(s.gomos, g);
			if(i >= 0){
				s.RemoverGomo(i);
			}
			return true;
		}
		return false;
	}
}
