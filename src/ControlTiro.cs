using UnityEngine;

/// <summary>
/// Controls shared by the robot and its vehicles: the thrust button, and the shot that fires
/// the loaded missile "Tiro" and loads a new one in its place.
/// </summary>
public class ControlTiro : MonoBehaviour {
	public bool Propulsao(){
		return Input.GetButton("action2:fly");
	}
	void Update () {
		if(Input.GetButtonDown("action1:Shoot") && controlePerson.TiroAtivado){
			GameObject tiro = GameObject.Find("Tiro");
			if(tiro){
				GameObject novo = (GameObject)Instantiate(tiro, tiro.transform.position, tiro.transform.rotation);
				novo.transform.parent = tiro.transform.parent;
				tiro.GetComponent<Missel>().disparar();
				if(tiro.name == "atirado"){
					// Enabled so that its Start loads it as "Tiro" on the next frame.
					novo.GetComponent<Missel>().enabled = true;
					mostrarPontos.qtdTiros++;
				}else{
					Destroy(novo);
				}
			}
		}
	}
}
