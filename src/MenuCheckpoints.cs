/*
 * Builds one button per checkpoint reached, placing each below the restart button at 10 units per
 * checkpoint number, so checkpoint 2 sits 20 units down, and adds it to the menu's list; with none
 * reached it reloads the level.
 */
using UnityEngine;
using System.Collections;

public class MenuCheckpoints : MonoBehaviour {
	public GameObject btCheckPoint_;
	void Start () {
		ArrayList alcancados = Checkpoint.checkpointsFase();
		Vector3 t = GameObject.Find("BtReiniciarFase").transform.position;
		if(alcancados.Count > 0){
			foreach(int c in alcancados){
				GameObject g = (GameObject) Instantiate(btCheckPoint_,t+ new Vector3(0,-c * 10,0),transform.rotation);
				g.GetComponent<btCkeckpoint>().checkpoint = c ;
				GetComponent<menuCheckpoint>().bts.Add(g.GetComponent<btCkeckpoint>());
			}
		}else{
			Application.LoadLevel(Application.loadedLevel);
			Time.timeScale = 1;
		}
		
	}
	
	void Update () {
	
	}
}
