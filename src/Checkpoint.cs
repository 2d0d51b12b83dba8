using UnityEngine;
using System.Collections;

/// <summary>
/// A checkpoint of the stage: the robot entering it records its number, and a load that starts
/// from it drops the robot off at its place.
/// </summary>
public class Checkpoint : MonoBehaviour {
	public static int checkpointIniciar = 0;
	public static int checkpointIniciado = 0;
	static ArrayList alcancados = new ArrayList();
	public int numero;
	void Start () {
		if(checkpointIniciar == 0){
			alcancados.Clear();
			checkpointIniciado = 0;
		}else if(checkpointIniciar == numero){
			checkpointIniciado++;
			GameObject q = GameObject.Find("Quadricoptero");
			q.transform.position = new Vector3(transform.position.x, q.transform.position.y, q.transform.position.z);
		}
	}
	void OnTriggerEnter2D(Collider2D c){
		if(c.name == "Person" && !alcancados.Contains(numero)){
			alcancados.Add(numero);
		}
	}
	public static ArrayList checkpointsFase(){
		return alcancados;
	}
}
