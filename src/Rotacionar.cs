using UnityEngine;

/// <summary>
/// A rotor: while enabled it turns its object around z, velocidade degrees a second.
/// </summary>
public class Rotacionar : MonoBehaviour {
	public float velocidade = 720;
	void Update () {
		transform.rotation = transform.rotation * Quaternion.Euler(0, 0, velocidade * Time.deltaTime);
	}
}
