using UnityEngine;

/// <summary>
/// On "Main Camera": while enabled the camera keeps the x of alvo, the robot body.
/// </summary>
public class GestorInimigos : MonoBehaviour {
	public GameObject alvo;
	void Update () {
		if(alvo){
			transform.position = new Vector3(alvo.transform.position.x, transform.position.y, transform.position.z);
		}
	}
}
