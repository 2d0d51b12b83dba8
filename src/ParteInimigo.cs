using UnityEngine;

/// <summary>
/// A part of an enemy; pai is the enemy it belongs to.
/// </summary>
public class ParteInimigo : MonoBehaviour {
	public GameObject pai;
	public GameObject GetPai(){
		return pai;
	}
}
