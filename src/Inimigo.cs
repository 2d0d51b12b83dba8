using UnityEngine;

public class Inimigo : MonoBehaviour {
/// <summary>
/// Shared by every enemy; negative, so enemies move toward negative local x.
/// </summary>
public static float velocidadeInimigos = -4.5f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void LateUpdate(){
		// Scaled by deltaTime, so enemies stop while timeScale is 0.
		transform.Translate (velocidadeInimigos * Time.deltaTime, 0, 0);
	}
}
