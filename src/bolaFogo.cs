/*
 * Enemy shot that moves along local x at velocidade per second and explodes on contact. It does
 * not explode if the other object's tag or the object itself is in an exception list, or if it
 * carries a missile tag. On a physical hit against the player robot or a robo-tagged part, it also
 * calls PersonDestruir. Explosao stops and freezes the body, triggers the optional Ball effect,
 * starts the Explosion particles, then removes this component and its collider.
 */
using System;
using UnityEngine;

public class bolaFogo : MonoBehaviour
{
    public float velocidade = -8;
    public GameObject[] exececoes;
    public string[] tagsExecao;
    public int tremorIntensit = 1;
    // Use this for initialization
    void Start()
    {
        collider2D.enabled = true;
        gameObject.name = "InimigoTiro";
        rigidbody2D.mass = 80;
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(velocidade * Time.deltaTime, 0, 0);
    }

    void OnCollisionEnter2D(Collision2D c)
    {
        // The checks that skip the explosion run in order: exception tags, exception objects, then
        // missile tags.
        if (tagsExecao != null)
        {
            foreach (String tag in tagsExecao)
            {
                if (tag == c.gameObject.tag)
                {
                    return;
                }
            }
        }
        if (exececoes != null)
        {
            foreach (GameObject n in exececoes)
            {
                if (n == c.gameObject)
                {
                    return;
                }
            }
        }
        //O misseis de ataque não são afetados por esse tiro
        if (c.gameObject.tag == "neutroMissel" || c.gameObject.tag == "AnulaMissel")
        {
            return;
        }
        Explosao();
        if (c.gameObject.name == "Person")
        {
            c.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0);
        }
        else if (c.gameObject.tag == "robo")
        {
            // A robo-tagged part reports the hit to the SpriteRobo on its parent, so it must have
            // a parent that carries one.
            c.transform.parent.gameObject.GetComponent<SpriteRobo>().PersonDestruir(0);
        }
    }
    public void tremor()
    {
        // Intensity 0, or any value outside 1 to 3, gives no shake; 1, 2 and 3 give small, medium
        // and large camera shakes.
        switch (tremorIntensit)
        {
            case 0:
                break;
            case 1:
                GameObject.Find("Main Camera").GetComponent<cameraTremer>().Shake();
                break;
            case 2:
                GameObject.Find("Main Camera").GetComponent<cameraTremer>().ShakeMedio();
                break;
            case 3:
                GameObject.Find("Main Camera").GetComponent<cameraTremer>().ShakeGrande();
                break;
        }
    }

    public virtual void Explosao()
    {
        //Explosao pequena de fogo
        rigidbody2D.velocity = new Vector2(0, 0);
        rigidbody2D.isKinematic = true;
        if (transform.FindChild("Ball"))
        {
            transform.FindChild("Ball").GetComponent<ProjectileCollisionBehaviour>().CollisionEnter();
        }
        transform.FindChild("Explosion").particleSystem.enableEmission = true;
        Destroy(this);
        Destroy(collider2D);
    }

    void OnTriggerEnter2D(Collider2D c)
    {
        // Unlike the collision path, a trigger contact only explodes; it never calls
        // PersonDestruir on the robot.
        if (enabled)
        {
            if (tagsExecao != null)
            {
                foreach (String tag in tagsExecao)
                {
                    if (tag == c.gameObject.tag)
                    {
                        return;
                    }
                }
            }
            if (exececoes != null)
            {
                foreach (GameObject n in exececoes)
                {
                    if (n == c.gameObject)
                    {
                        return;
                    }
                }
            }
            //O misseis de ataque não são afetados por esse tiro
            if (c.gameObject.tag == "neutroMissel" || c.gameObject.tag == "AnulaMissel")
            {
                return;
            }
            Explosao();
        }
    }
}
