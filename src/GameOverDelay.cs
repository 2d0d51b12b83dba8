using UnityEngine;

/// <summary>
/// After a short delay opens the stage menu of a destroyed robot, then removes itself.
/// </summary>
public class GameOverDelay : MonoBehaviour {
	public float delay = 1.5f;
	void Update () {
		delay -= Time.deltaTime;
		if(delay <= 0){
			MenuControler.pause = true;
			GameObject.Find("btPause").GetComponent<btPauseGame>().Menu();
			Destroy(gameObject);
		}
	}
}
