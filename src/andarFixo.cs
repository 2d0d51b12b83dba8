/*
 * Moves the object by deslocar per second in local space. While parar is set, it counts time and
 * disables itself once timeAndar seconds have passed.
 */
using UnityEngine;

public class andarFixo : MonoBehaviour {
    public Vector3 deslocar;
    public bool parar;
    private float cont;
    public float timeAndar = 10;
    
    void Start () 
    {
	}
	
	void LateUpdate () 
    {
        if (parar)
        {
            cont += Time.deltaTime;
            if (cont > timeAndar)
            {
                this.enabled = false;
            }
        }
        transform.Translate(deslocar * Time.deltaTime);
	}
}
