using UnityEngine;

/// <summary>
/// A segment of the snake monster.
/// </summary>
public class Gomos : MonoBehaviour {
	public monstroSerpente serpente;
	public GameObject ferida;
	public void Ferido(){
		ferida.SetActive(true);
	}
}
