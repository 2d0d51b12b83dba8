using UnityEngine;

/// <summary>
/// Fades its screen cover: Out darkens it to black, In clears it.
/// </summary>
public class Fade01 : MonoBehaviour {
	public Renderer cobertura;
	public float velocidade = 0.8f;
	float direcao;
	void Update () {
		Color c = cobertura.material.color;
		c.a += direcao * velocidade * Time.deltaTime;
		if(c.a > 1){
			c.a = 1;
		}
		if(c.a < 0){
			c.a = 0;
		}
		cobertura.material.color = c;
	}
	public void BeginFade(FadeDir dir){
		direcao = dir == FadeDir.Out ? 1 : -1;
	}
}
