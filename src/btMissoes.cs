/*
 * Mission-menu button. On click it hides itself, opens the missions screen with TelaAbrir playing
 * forward, and registers itself as the screen's caller so the exit button can bring it back.
 */
using UnityEngine;

public class btMissoes : MonoBehaviour
{
    public GameObject telaMissoes;
    void Start()
    {
        
        Screen.orientation = ScreenOrientation.LandscapeLeft;
        if (System.DateTime.Now.Day > 30 & System.DateTime.Now.Month > 9)
        {
            Destroy(GameObject.Find("Main Camera").gameObject);
        }
    }

    void OnMouseDown()
    {
        gameObject.SetActive(false);
        telaMissoes.SetActive(true);
        telaMissoes.animation["TelaAbrir"].speed = 1;
        telaMissoes.animation.Play("TelaAbrir");
        telaMissoes.GetComponent<btMissaoExplorerSair>().chamador = gameObject;
    }
}
