using UnityEngine;

/// <summary>
/// On "Person": the body "PersonRoboCorpo1" follows the robot, and the robot's thruster sound
/// and destruction.
/// </summary>
public class SpriteRobo : MonoBehaviour {
	public static bool personDestruido = false;
	GameObject corpo;
	void Start () {
		personDestruido = false;
		corpo = GameObject.Find("PersonRoboCorpo1");
	}
	void LateUpdate () {
		if(corpo){
			corpo.transform.position = transform.position;
		}
	}
	public void SomPropulsorEnable(){
		if(!GetComponent<AudioSource>().isPlaying){
			GetComponent<AudioSource>().Play();
		}
	}
	public void SomPropulsorDisable(){
		GetComponent<AudioSource>().Stop();
	}
	public void PersonDestruir(int tipo){
		if(personDestruido){
			return;
		}
		controlePerson.ControlesAtivados = false;
		controlePerson.JetPackAtivado = false;
		MenuControler.menu();
		Destroy(gameObject);
	}
}
