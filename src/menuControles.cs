/*
 * Slides a panel toward alvoTela when apresenta is called, or back to alvoRespouso on sair. It
 * eases a step each late update and stops once within 0.1 units of the target.
 */
using UnityEngine;

public class menuControles : MonoBehaviour
{
    public GameObject alvoRespouso;
    public GameObject alvoTela;
    public GameObject alvo ;
    void Start()
    {
    }

    void LateUpdate()
    {
        if (alvo)
        {
            transform.position = Vector3.Slerp(transform.position, alvo.transform.position, Time.deltaTime * 3);
            if (Vector3.Distance(transform.position, alvo.transform.position) < 0.1f)
            {
                alvo = null;
            }
        }
    }

    public void apresenta()
    {
        alvo = alvoTela;
    }
    public void sair()
    {
        alvo = alvoRespouso;
    }
}
