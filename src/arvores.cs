/*
 * Parallax tree that registers itself with MovArvores on the camera, which calls mover to
 * reposition it.
 */
using UnityEngine;

public class arvores : MonoBehaviour
{

    private float ini; 
    public float velocidade = 0.60f;
    void Start()
    {
        ini = transform.localPosition.x;
        GameObject.Find("Main Camera").GetComponent<MovArvores>().arvores.Add(this);
    }
    public void mover(float x)
    {
        try
        {
            x = velocidade * x * -1;
            x += ini;
            // Example: with ini 0, velocidade 0.6 and x 100, x becomes -60, stays -60 after % 120,
            // and the tree sits at local x 0.
            x %= 120;
            transform.localPosition = new Vector3(x + 60, transform.localPosition.y, transform.localPosition.z);
        }
        catch {
            print(gameObject.name);
        }
    }
}
