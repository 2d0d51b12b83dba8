using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// On "Main Camera": moves every tree against the camera each frame.
/// </summary>
public class MovArvores : MonoBehaviour {
	public List<arvores> arvores = new List<arvores>();
	void Update () {
		foreach(arvores a in arvores){
			if(a){
				a.mover(transform.position.x);
			}
		}
	}
}
