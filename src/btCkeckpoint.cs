/*
 * On click, reloads the current level from the checkpoint index in checkpoint and restores normal
 * time scale.
 */
using UnityEngine;

public class btCkeckpoint : MonoBehaviour
{
    public int checkpoint;
    void Start()
    {
    }
    void Update()
    {
    }
    void OnMouseDown()
    {
        abrir();
    }
    public void abrir() {
        Checkpoint.checkpointIniciar = checkpoint;
        Application.LoadLevel(Application.loadedLevel);
        Time.timeScale = 1;
    }
}
