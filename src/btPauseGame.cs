/*
 * Pause control for a level. At start it spawns the enemy counter near itself. A click or the
 * pause input opens the pause menu as a child of the camera, and restart, main-menu and advance
 * inputs reload or switch levels. Keyboard commands are read only after two seconds of unpaused
 * time.
 */
using UnityEngine;

public class btPauseGame : MonoBehaviour
{
    public GameObject menu;
    public GameObject ContadorInimigos;
    float delay;
    public Vector3 posAjuste = new Vector3();

    void Start()
    {
        Instantiate(ContadorInimigos, new Vector3(this.transform.position.x - 8, 11, 0) + posAjuste, ContadorInimigos.transform.rotation);
    }

    void OnMouseDown()
    {
        // A time scale of 0 means the game is already paused, so another click opens no second
        // menu.
        if(Time.timeScale != 0)
        {
            Menu();
            MenuControler.pause = true;
        }
    }

    public void Menu()
    {
        GameObject m = (GameObject)Instantiate(menu);
        m.transform.parent = GameObject.Find("Main Camera").transform;
        m.transform.localPosition = new Vector3(0, 0, 2);
    }

    void LateUpdate()
    {
        // deltaTime is 0 while paused; that resets delay, so keyboard commands wait two more
        // seconds after the game resumes.
        if(Time.deltaTime != 0)
        {
            if (delay >= 2)
            {
                if (Input.GetButton("pause") || Input.GetKeyDown(KeyCode.Escape))
                {
                    Menu();
                    MenuControler.pause = true;

                }
                if (Input.GetButton("restart"))
                {
                    gameObject.transform.localScale *= 0.8f;
                    Application.LoadLevel(Application.loadedLevel);
                    Time.timeScale = 1;
                }
                if (Input.GetButton("mainMenu"))
                {
                    Checkpoint.checkpointIniciar = 0;
                    gameObject.transform.localScale *= 0.8f;
                    Application.LoadLevel(0);
                    Time.timeScale = 1;
                }
                if (Input.GetButton("advance"))
                {
                    // Advance loads the next build index only when BDfases reports the next level
                    // as unlocked.
                    if (BDfases.PrxfaseLiberada(Application.loadedLevelName))
                    {
                        Checkpoint.checkpointIniciar = 0;
                        gameObject.transform.localScale *= 0.8f;
                        Time.timeScale = 1;
                        Application.LoadLevel(Application.loadedLevel + 1);
                    }
                }
            }
        }else
        {
            delay = 0;
        }
        delay += Time.deltaTime;    
    }
}
