/*
 * Moves a serpent enemy. The head steers along the waypoints in alvo, and each segment in gomos
 * chases the "Point" child of the segment ahead. RemoverGomo cuts the body down to its first g
 * segments, lets the cut ones fall as physics bodies and raises the speed. DestroyCabeca uses it
 * to drop all segments, shows points and replaces the head with an effect.
 */
using UnityEngine;

public class monstroSerpente : MonoBehaviour {

	public bool loop = true;//Essa variável bool serve para determinar se a IA ficará em loop
	public float velocidadeIncial = 10f;//Velocidade da IA
	private float velocidade = 10f;

	public float distanciaPoint= 0.5f;
	public int alvoAtual;

	public float velocidadeGirar = 4.5f;//veolcidade da rotação da cobra

	public GameObject[] gomos;//array de gomos da cobra
	public GameObject[] alvo;//array para armazenar os waypoints
	public GameObject gosmaFerido;
	public GameObject gosmaDestroy;
	public GameObject cabeca;
	public int points;

	public float massaGomos =100f;
	    // Use this for initialization
	void Start (){
		velocidade = velocidadeIncial;
	}

	// Update is called once per frame
	void Update () {

		// Within 4.5 units of the current waypoint it moves to the next; past the last it wraps if
		// loop is set, otherwise it disables this component, which stops head and segments.
		if (Vector2.Distance (transform.position, alvo [alvoAtual].transform.position) < 4.5f) {
			alvoAtual++;
			if (alvoAtual == alvo.Length) {
				if (loop) {
					alvoAtual = 0;
				} else {
					this.enabled = false;
					return;

				}
			}
		}

		Quaternion movimento = Quaternion.LookRotation (transform.position - alvo [alvoAtual].transform.position, Vector3.forward);

		// Keeping only the z and w parts holds the turn to the 2D plane; Slerp then eases toward
		// it and Translate moves along local y.
		movimento.x = 0f;
		movimento.y = 0f;
		transform.rotation = Quaternion.Slerp (transform.rotation, movimento, Time.deltaTime * velocidadeGirar);
		transform.Translate (0, (velocidade + velAdc) * Time.deltaTime, 0);


		// Segment 0 is not moved here; each later segment moves only while farther than
		// distanciaPoint from the one ahead, so they queue instead of overlapping.
		for (int i = 1; i<gomos.Length; i++){
			Quaternion rotacaoGomo=Quaternion.LookRotation(gomos[i].transform.position - gomos[i-1].transform.FindChild("Point").position,Vector3.forward);
			rotacaoGomo.x=0;
			rotacaoGomo.y=0;
			gomos[i].transform.rotation=Quaternion.Slerp(gomos[i].transform.rotation,rotacaoGomo,Time.deltaTime * (velocidadeGirar+11));
			float distancia = Vector3.Distance(gomos[i].transform.position, gomos[i-1].transform.FindChild("Point").position);
			
			if(distancia>distanciaPoint){
				gomos[i].transform.Translate(0,(velocidade+velAdc) * Time.deltaTime,0);
			}
		}
		if (velAdc > 0) {
			// The burst decays 2.5 per second, so the 8.5 set in RemoverGomo fades out over 3.4 s.
			velAdc-=Time.deltaTime*2.5f;
		}
	}
	private float velAdc = 0f;
	/// <summary>
	/// g is how many segments remain; e.g. g = 3 gives speed 10 + 5.25 = 15.25 plus the 8.5 burst,
	/// marks segment 2 as hurt, and segments 3 and up get Rigidbody2D with massaGomos before the
	/// array is cut to three.
	/// </summary>
	public void RemoverGomo(int g){

		velAdc = 8.5f;
		velocidade = velocidadeIncial+1.75f*g;
		if (g>1) {
			gomos [g - 1].GetComponent<Gomos> ().Ferido ();
		} else if (g==1) {
				gosmaFerido.SetActive (true);
			}

		if (g < gomos.Length) {

			for (int x= g; x < gomos.Length;x++) {
				gomos [x].AddComponent<Rigidbody2D> ();
				gomos [x].GetComponent<Rigidbody2D> ().mass = massaGomos;
			}
		}
		GameObject[] restantes = new GameObject[g];
		for (int i = 0; i < g; i++) {
		
			restantes[i] = gomos[i];


		}
		gomos=restantes;


	}

	public void DestroyCabeca(){
		// Points show one unit nearer on z than the serpent, via mostrarPontos on "Main Camera";
		// RemoverGomo(0) then releases every segment.
		GameObject.Find ("Main Camera").GetComponent<mostrarPontos> ().mostrarPt (points, new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z - 1));
		RemoverGomo (0);
		Destroy (cabeca);
		Instantiate (gosmaDestroy, transform.position, transform.rotation);
			
	}
}
