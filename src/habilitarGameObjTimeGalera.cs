/*
 * A group of objects that is hidden at start and activated all together when habilitar is called.
 */
using UnityEngine;

public class habilitarGameObjTimeGalera : MonoBehaviour
{
    public GameObject[] inimigos;
    void Start()
    {
        foreach (GameObject a in inimigos)
        {
            a.SetActive(false);
        }
    }

    public void habilitar()
    {
        foreach (GameObject a in inimigos)
        {
            a.SetActive(true);
        }
    }
}
