using UnityEngine;

/// <summary>
/// Only counts the assigned animators and then removes itself; the names array is not read.
/// </summary>
public class IniciarAnimacaoAleatoria : MonoBehaviour {

	public Animator[] animacoes;
	public string[] names;
	int cont;
	// Use this for initialization
	void Start () {
		foreach(Animator anim in animacoes){
			cont++;
		}

		Destroy(this);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
