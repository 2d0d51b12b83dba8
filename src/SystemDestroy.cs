using UnityEngine;

/// <summary>
/// Removes its object after time seconds.
/// </summary>
public class SystemDestroy : MonoBehaviour {
	public float time = 3;
	void Update () {
		time -= Time.deltaTime;
		if(time <= 0){
			Destroy(gameObject);
		}
	}
}
