using UnityEngine;

public class MissaoInfo : MonoBehaviour {
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnEnterDown(){
		// Plays TelaAbrir backwards from its end, using the length taken from the parent's clip.
		animation["TelaAbrir"].speed = -1;
		animation["TelaAbrir"].time = transform.parent.animation["TelaAbrir"].length;
		animation.Play("TelaAbrir");
	}
}
