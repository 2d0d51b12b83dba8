/*
 * Adds up the saved data of every phase listed in BDfases.fases into three counters (C1 to C3) and
 * a point total at Start. It then hands each value and a display scale to its PontosMenu field.
 */
using UnityEngine;

public class painelPontuacao : MonoBehaviour {

	private int m1 = 0, m2 = 0, m3 = 0, pt=0;
	public PontosMenu m1_, m2_, m3_, ptTotal;
	// Use this for initialization
	void Start () {

		BDfases.lerDadosFase (string.Empty);
		for (int i = 0; i < BDfases.fases.Length; i++) {
			salveFase s = BDfases.lerDadosFase(BDfases.fases [i]);
			m1 += s.C1;
			m2 += s.C2;
			m3 += s.C3;
			pt += s.total;
		}

		ptTotal.layerSprite(100);
		ptTotal.pontos=pt;
		ptTotal.scalePontos= new Vector3(2, 2, 0.35f);

		m1_.layerSprite(100);
		m1_.pontos=m1;
		m1_.scalePontos= new Vector3(2.5f, 2.5f, 0.35f);

		m2_.layerSprite(100);
		m2_.pontos=m2;
		m2_.scalePontos= new Vector3(2.5f, 2.5f, 0.35f);

		m3_.layerSprite(100);
		m3_.pontos=m3;
		m3_.scalePontos= new Vector3(2.5f, 2.5f, 0.35f);
		// Only the total display also receives its value as text through escrever.
		ptTotal.escrever (pt.ToString ());

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
