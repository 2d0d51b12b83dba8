/*
 * Destroys its own GameObject when destroi is called.
 */
using UnityEngine;

public class pontosDestruir : MonoBehaviour {
	
	void destroi(){
		Destroy (gameObject);
	}

}
