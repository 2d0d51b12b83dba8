using UnityEngine;

/// <summary>
/// A bubble: while crescer it grows to tamanho, then its collider comes on.
/// </summary>
public class BolhaVida : MonoBehaviour {
	public bool crescer;
	public float tamanho = 1, velocidade = 0.6f;
	void Update () {
		if(crescer){
			float s = transform.localScale.x + velocidade * Time.deltaTime;
			if(s >= tamanho){
				s = tamanho;
				crescer = false;
				collider2D.enabled = true;
			}
			transform.localScale = new Vector3(s, s, 1);
		}
	}
}
