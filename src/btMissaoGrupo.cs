/*
 * Folder button of the mission screen. When selected, it fades the left bar toward its own icon
 * colour and spawns its mission buttons one every 0.15 seconds in a four-column grid. The static
 * criandoBTS flag stops any group from opening while one is still spawning, and GRUPO records the
 * last group opened. Selecting a group also tells every robo-tagged object's AbrirFase to leave.
 */
using System;
using UnityEngine;

public class btMissaoGrupo : MonoBehaviour
{
    //Usado para controlar o CLICK em outros BT, quando um abre o outro deve fechar
    public static String GRUPO = null;
    public String ID = "0";
    public static Color corPadrao;

    public int qtdBts = 10;
    bool criarBts = false;
    public int qtd;
    float time;
    int coluna, linha;
    public GameObject telaMissoes;
    Color c;
    public static bool criandoBTS = false;
    public Transform pos;
    void Start()
    {
        c = transform.GetChild(0).gameObject.GetComponent<SpriteRenderer>().color;
        criandoBTS = false;
        // The group with ID 1 opens by itself when the scene starts.
        if (ID == "1")
        {
            mostrar();
        }
    }

    void Update()
    {
        if (criarBts)
        {
            GameObject.Find("barraEsquerda").GetComponent<SpriteRenderer>().color = Color.Lerp(GameObject.Find("barraEsquerda").GetComponent<SpriteRenderer>().color, c, 1.35f * Time.deltaTime);
            if (qtdBts > qtd)
            {
                if (time > 0.15f)
                {
                    time = 0;
                    // Grid example: the seventh button (qtd 6) lands at coluna 2, linha 1, which
                    // is 6.8 to the right of pos and 3.2 below it.
                    GameObject aux = (GameObject)Instantiate(telaMissoes, pos.position + new Vector3(coluna * 3.4f, -linha * 3.2f, 0), telaMissoes.transform.rotation);
                    // Mission IDs count from 1, one above the spawn count.
                    aux.GetComponent<AbrirFase>().FaseID = (qtd + 1).ToString();
                    coluna++;
                    qtd++;
                    if (coluna == 4)
                    {
                        coluna = 0;
                        linha++;
                    }
                }
                else
                {
                    time += Time.deltaTime;
                }
            }
            else
            {
                // Clearing criandoBTS here releases the lock, so another group can open.
                qtd = 0;
                criarBts = false;
                criandoBTS = false;
            }
        }
    }

    void OnMouseDown()
    {
        mostrar();
    }
    public void mostrar() {
        if (!criandoBTS)
        {
            corPadrao = c;
            criandoBTS = true;
            GRUPO = ID;
            coluna = 0;
            linha = 0;
            qtd = 0;
            criarBts = true;
            gameObject.GetComponent<AudioSource>().Play();
            animation.Play("iconePastaSelect");
            GameObject[] robosSaindo = GameObject.FindGameObjectsWithTag("robo");
            foreach (GameObject r in robosSaindo)
            {
                r.GetComponent<AbrirFase>().sairRe();
            }
        }
        
    }
}
