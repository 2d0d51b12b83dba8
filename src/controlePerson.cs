/*
 * Jetpack control for the player robot. Each physics step reads the inherited Propulsao input.
 * With thrust it calls voar, which opens the protection flaps, starts the smoke and pushes the
 * robot up while it is below height 20.5. Without thrust it calls caindo, which reverses those
 * animations and stops the smoke. Static flags let other code switch the controls off, and the
 * smoke trail lengthens in flight and fades while falling.
 */
using UnityEngine;

public class controlePerson : ControlTiro
{
    public bool atirar;
    //forca aplicada no robo para ele voar.
    private long Impulso = 3000;
    //ativa/desativa os controles, ao bater em inimigos
    public static bool JetPackAtivado = true;
    public static bool TiroAtivado = true;
    public static bool ControlesAtivados = true;
    bool habilitaAnim = true;
    public static float Propulsao;
    //rastro da fumaça
    TrailRenderer rastro;
    bool rastrear;
    float tamanhoRastro;
    public static bool desligarControles = false;

    public float potenciaAdicional;
    bool estaCaindo;

    public GameObject person;

    float time;

    void Start()
    {
        // Static flags keep their values across scene loads, so Start resets them for each level.
        ControlesAtivados = true;
        desligarControles = false;
        JetPackAtivado = true;
        caindo();
        rastro = GameObject.Find("FumacaPropulsor").GetComponent<TrailRenderer>();
        person = GameObject.Find("Person");
        voar();
    }

    void FixedUpdate()
    {
        if (ControlesAtivados && !desligarControles)
        {
            if (base.Propulsao())
            {
                voar();
            }
            else
            {
                caindo();
            }
        }
        if (rastrear)
        {
            // While flying, the trail time is set to 0.32 and then grows by twice the step; with a
            // 0.02 step it ends at 0.36.
            tamanhoRastro = 0.32f;
            if (tamanhoRastro <= 0.32f)
            {
                tamanhoRastro += Time.deltaTime * 2;
            }
        }
        else if (tamanhoRastro > 0)
        {
            // When not flying, the trail shrinks by 0.55 seconds per second, so a 0.36 trail fades
            // in about 0.65 seconds.
            tamanhoRastro -= Time.deltaTime * 0.55f;
        }
        if (rastro)
        {
            rastro.time = tamanhoRastro;
        }

    }
    public void caindo()
    {
        if (person)
        {
            person.GetComponent<SpriteRobo>().SomPropulsorDisable();
        }
        // estaCaindo limits the closing animations to once per fall, and voar clears it. It is
        // only set when person exists, so without a person this block runs again every step.
        if (!estaCaindo)
        {
            if (person)
            {
                estaCaindo = true;
            }
            // The 15500 stored here is used up by the next voar that applies force.
            Impulso = 15500;
            if (ControlesAtivados)
            {
                GameObject.Find("FumacaBranca").GetComponent<ParticleSystem>().enableEmission = false;
                GameObject.Find("FumacaFogo").GetComponent<ParticleSystem>().enableEmission = false;
                rastrear = false;
                habilitaAnim = true;
                if (person)
                {
                    person.animation["AminRoboSubindo"].speed = -2;
                    person.animation["AminRoboSubindo"].time = person.animation["AminRoboSubindo"].length;
                    person.animation.Play("AminRoboSubindo");
                    Propulsao = 0;
                }
                GameObject.Find("Protecao1").animation["AbrirProtecao1"].speed = -1;
                // A time of 0 means the flap animation is at its start; jumping to its length lets
                // the reversed playback run from the open pose back to closed.
                if (GameObject.Find("Protecao1").animation["AbrirProtecao1"].time == 0)
                {
                    GameObject.Find("Protecao1").animation["AbrirProtecao1"].time = GameObject.Find("Protecao1").animation["AbrirProtecao1"].length;
                }
                GameObject.Find("Protecao1").animation.Play("AbrirProtecao1");
                GameObject.Find("Protecao2").animation["AbrirProtecao2"].speed = -1;
                if (GameObject.Find("Protecao2").animation["AbrirProtecao2"].time == 0)
                {
                    GameObject.Find("Protecao2").animation["AbrirProtecao2"].time = GameObject.Find("Protecao2").animation["AbrirProtecao2"].length;
                }
                GameObject.Find("Protecao2").animation.Play("AbrirProtecao2");
            }
        }
    }
    private void voar()
    {
        estaCaindo = false;
        if (JetPackAtivado && ControlesAtivados && !desligarControles)
        {
            // caindo sets habilitaAnim and this clears it, so the opening animations and smoke
            // start once per takeoff.
            if (habilitaAnim)
            {
                habilitaAnim = false;
                GameObject.Find("FumacaBranca").GetComponent<ParticleSystem>().enableEmission = true;
                GameObject.Find("FumacaFogo").GetComponent<ParticleSystem>().enableEmission = true;
                if (person)
                {
                    person.animation["AminRoboSubindo"].speed = 1;
                    person.animation.Play("AminRoboSubindo");
                }
                GameObject.Find("Protecao1").animation["AbrirProtecao1"].speed = 1.8f;
                GameObject.Find("Protecao1").animation.Play("AbrirProtecao1");
                GameObject.Find("Protecao2").animation["AbrirProtecao2"].speed = 1.8f;
                GameObject.Find("Protecao2").animation.Play("AbrirProtecao2");
            }
            if (person)
            {
                if (person.transform.position.y < 20.5)
                {
                    person.GetComponent<SpriteRobo>().SomPropulsorEnable();
                    // Impulse choice: when falling (vy ≤ 0), the stored impulse is scaled by fall
                    // speed, so vy -2 with 15500 gives 26350. When rising slower than 0.5, the
                    // impulse is tripled; when rising faster, it is kept as is. It is zeroed after
                    // the push, so later steps add only the base 35000.
                    Impulso = person.rigidbody2D.velocity.y <= 0 ? (long)(-1 * person.rigidbody2D.velocity.y * Impulso * 0.85f) : person.rigidbody2D.velocity.y < 0.5f ? Impulso * 3 : Impulso;
                    // The force is scaled by fixedDeltaTime, so with a 0.02 step the base 35000
                    // adds 700 per step.
                    person.rigidbody2D.AddForce(new Vector2(0, (Impulso + 20000 + 15000) * Time.fixedDeltaTime));
                    Impulso = 0;
                    rastrear = true;
                    GameObject.Find("FumacaPropulsor").GetComponent<TrailRenderer>().time = 0.32f;
                    GameObject.Find("FumacaBranca").GetComponent<ParticleSystem>().enableEmission = true;
                    if (habilitaAnim)
                    {
                        habilitaAnim = false;
                        person.animation["AminRoboSubindo"].speed = 1;
                        person.animation.Play("AminRoboSubindo");
                    }

                }
            }
        }
    }
    void OnGUI()
    {
        time += Time.deltaTime;
    }
}
