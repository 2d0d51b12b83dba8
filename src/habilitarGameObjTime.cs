/*
 * Starts enemy groups on a timetable. Once timeCorrente passes time[cont], the next group's
 * habilitar runs, at most one group per frame. After the last group starts, the object destroys
 * itself.
 */
using UnityEngine;

public class habilitarGameObjTime : MonoBehaviour
{
    public habilitarGameObjTimeGalera[] inimigos;
    public float timeCorrente;
    public int[] time;
    int cont;
    void Start()
    {
    }

    void Update()
    {
        timeCorrente += Time.deltaTime;
        if (time[cont] < timeCorrente)
        {
            inimigos[cont].habilitar();
            cont++;
            if (cont == inimigos.Length)
            {
                Destroy(gameObject);
            }
        }
    }
}
