/*
 * Offers three steps: fade out and fade in through Fade01, and loading the scene named menu.
 */
using UnityEngine;

public class faseFinalControler : MonoBehaviour
{
    void Start()
    {
    }
    void Update()
    {
    }

    void escurecer()
    {
        GetComponent<Fade01>().BeginFade(FadeDir.Out);
    }
    void clarear()
    {
        GetComponent<Fade01>().BeginFade(FadeDir.In);
    }
    void menu()
    {
        Application.LoadLevel("menu");
    }
}
