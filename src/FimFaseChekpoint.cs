using UnityEngine;

/// <summary>
/// The end of the stage: the robot entering it opens the stage menu, which shows and saves the scores.
/// </summary>
public class FimFaseChekpoint : MonoBehaviour {
	public static bool fimFase = false;
	void Start () {
		fimFase = false;
	}
	void OnTriggerEnter2D(Collider2D c){
		if(c.name == "Person" && !fimFase){
			fimFase = true;
			MenuControler.pause = false;
			GameObject.Find("btPause").GetComponent<btPauseGame>().Menu();
		}
	}
}
