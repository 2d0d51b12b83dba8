// Stand-in of an effects pack's script (not the pack's code): shows a projectile's impact.
using UnityEngine;

public class ProjectileCollisionBehaviour : MonoBehaviour {
	// The ball stops and is hidden.
	public void CollisionEnter(){
		if(rigidbody2D){
			rigidbody2D.velocity = new Vector2(0, 0);
		}
		if(renderer){
			renderer.enabled = false;
		}
	}
}
