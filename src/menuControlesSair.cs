/*
 * Closes the referenced controls menu on a click or when the pause button is pressed.
 */
using UnityEngine;

public class MenuControlesSair : MonoBehaviour {
public menuControles m;
	void Start () {
	
	}
	void Update(){
		if(Input.GetButtonDown("pause")){
			m.sair();
		}
	}
	void OnMouseDown(){
		m.sair();
	}
}
