/*
 * Keeps itself a fixed horizontal offset from the main camera. After a two-second warm-up it
 * charges a ten-point penalty once for each enemy whose collider stays in its trigger, and spawns
 * a marker on that enemy. Enemy parts are first resolved to their parent, so an enemy made of
 * several parts is charged once. alvoFailed is that marker: each late update it moves to its
 * target, and it destroys itself once the target is gone.
 */
using System;
using UnityEngine;

public class VerificadorInimigo : DestroyInimigos
{
    private mostrarPontos pontos;
    public static bool parar;
    public bool detectarInimigo = true;
    public int corr = -19;
    private float timeinicio;
    private System.Collections.ArrayList cobrados = new System.Collections.ArrayList();
    public GameObject alvo;

    private void Start()
    {
        parar = false;
        // With corr at its default of -19, the checker starts 19 units left of the camera, at the
        // camera's height and depth.
        this.transform.position = GameObject.Find("Main Camera").transform.position + new Vector3(corr, 0, 0);
        timeinicio = 0;
        pontos = GameObject.Find("Main Camera").GetComponent<mostrarPontos>();
    }

    private void LateUpdate()
    {
        if (timeinicio <= 2)
        {
            timeinicio += Time.deltaTime;
        }
    }

    void OnTriggerEnter2D(Collider2D c) { }
    void OnTriggerStay2D(Collider2D c) { verificador(c); }
    private void verificador(Collider2D c)
    {
        // timeinicio stops growing just past 2, which is enough because the check only asks
        // whether it has passed 2.
        if (timeinicio > 2)
        {
            GameObject aux = c.gameObject;
            if (aux.GetComponent<ParteInimigo>())
            {
                aux = aux.GetComponent<ParteInimigo>().pai;
            }
            // cobrados remembers every enemy already charged; a collider staying inside over many
            // frames only subtracts once.
            if (!cobrados.Contains(aux) && ApenasInimigo(aux))
            {
                cobrados.Add(aux);
                GameObject alvoTemp = (GameObject)Instantiate(alvo, aux.transform.position, alvo.transform.rotation);
                alvoTemp.GetComponent<alvoFailed>().alvo = aux.transform;
                pontos.abater10();
            }
        }
    }


}

public class alvoFailed : MonoBehaviour
{
    public Transform alvo;

    void Start() 
    {
    }

    private void LateUpdate()
    {
        if (alvo)
        {
            transform.position = alvo.position;
        }else
        {
            Destroy(gameObject);
        }
    }
}
