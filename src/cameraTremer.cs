using UnityEngine;

/// <summary>
/// On "Main Camera": shakes it up and down around its rest height; a shake dies out unless it is
/// the endless one.
/// </summary>
public class cameraTremer : MonoBehaviour {
	public float frequencia = 40f, amortecer = 1.5f, intensidadeEterno = 0.3f;
	float intensidade, tempo, repouso;
	bool eterno;
	void Start () {
		repouso = transform.position.y;
	}
	void LateUpdate () {
		if(eterno){
			intensidade = intensidadeEterno;
		}else if(intensidade > 0){
			intensidade -= amortecer * Time.deltaTime;
			if(intensidade < 0){
				intensidade = 0;
			}
		}
		tempo += Time.deltaTime;
		float y = repouso + intensidade * (float)System.Math.Sin(tempo * frequencia);
		transform.position = new Vector3(transform.position.x, y, transform.position.z);
	}
	public void Shake(){
		intensidade = 0.5f;
	}
	public void ShakeMedio(){
		intensidade = 1f;
	}
	public void ShakeGrande(){
		intensidade = 2f;
	}
	public void ShakeEterno(){
		eterno = true;
	}
	public void ShakeEternoFinalizar(){
		eterno = false;
	}
}
