/*
 * On click, shows the Loading object, resizes its bar after 0.5 seconds, and after 2.5 seconds
 * loads the level named in AbrirFase.fase.
 */
using UnityEngine;

public class btFaseInfoAbrirFase : MonoBehaviour
{
    float t = 0;
    public GameObject Loading;
    bool carregar = false;
    void Start()
    {
    }

    void LateUpdate()
    {
        if (carregar)
        {
            if (t > 2.5f)
            {
                print(AbrirFase.fase);
                Application.LoadLevel(AbrirFase.fase);
                // Setting t to -5000 stops the load from being requested again on later frames
                // before the scene changes.
                t = -5000;
            }
            else
            {
                t += Time.deltaTime;
            }
            if (t > 0.5f)
            {
                Loading.transform.GetChild(0).localPosition = new Vector3(-1.087506f, -1.647453f, -0.2552662f);
                Loading.transform.GetChild(0).localScale = new Vector3(3.852921f, 0.6684169f, 1f);
            }
        }
    }

    void OnMouseDown()
    {
        carregar = true;
        t = 0;
        Loading.SetActive(true);
    }
}
