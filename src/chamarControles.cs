/*
 * Opens its menuControles screen when clicked.
 */
using UnityEngine;

public class chamarControles : MonoBehaviour {
	public menuControles m;
	void OnMouseDown(){
		m.apresenta();
	}
}
