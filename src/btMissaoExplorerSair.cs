/*
 * On click, plays TelaAbrir backwards from its end to close the screen, then reactivates the
 * button that opened it.
 */
using UnityEngine;

public class btMissaoExplorerSair : MonoBehaviour
{
    public GameObject chamador;
    void Start()
    {
    }

    void Update()
    {
    }
    void OnMouseDown()
    {
        animation["TelaAbrir"].speed = -1;
        animation["TelaAbrir"].time = animation["TelaAbrir"].length;
        animation.Play("TelaAbrir");
        chamador.SetActive(true);
    }
}
