/*
 * A saw the robot can ride. When the robot touches it, the saw hides the robot, starts the eight
 * Rotacionar parts and the saw sound, and flies forward at 15 units per second, with vertical
 * speed set by altura. A fireball, a green fireball, or any collision that DestroyObjetoColisor
 * rejects and that has no missile tag breaks the saw. Breaking it restores the camera target,
 * drops the robot back above the pt point and leaves destruction particles.
 */
using System;
using UnityEngine;

public class armaSerra : DestroyInimigos
{
    public GameObject pt;
    public float altura;
    public AudioSource audioSerra;
    private bool ativado = false;
    public Rotacionar R1;
    public Rotacionar R12;
    public Rotacionar R2;
    public Rotacionar R21;
    public Rotacionar R3;
    public Rotacionar R31;
    public Rotacionar R4;
    public Rotacionar R41;
    GameObject robo;
    public GameObject particulasDestruicao;
	void Start()
	{
		ativar = false;
		R1.enabled = false;
		R12.enabled = false;
		R2.enabled = false;
		R21.enabled = false;
		R3.enabled = false;
		R31.enabled = false;
		R4.enabled = false;
		R41.enabled = false;
	}

	void Update()
	{
		if (ativar)
		{
            // Vertical speed is altura × 0.25 × 100, so altura 10 climbs 250 units per second and
            // altura -10 falls at the same rate.
            transform.Translate(15 * Time.deltaTime, altura * 0.25f * Time.deltaTime * 100, 0);
		}
	}

	/// <summary>
	/// Setting true always restarts the saw sound, even if it is already playing. Setting false
	/// stops the movement but leaves the audio alone.
	/// </summary>
	public Boolean ativar
	{
		get { return ativado; }
		set
		{
			ativado = value;
			if (value)
			{
				audioSerra.Play();
			}
		}
	}

	void OnTriggerEnter2D(Collider2D c)
	{
		GameObject aux = c.gameObject;
		if (aux.GetComponent<ParteInimigo>())
		{
			aux = aux.GetComponent<ParteInimigo>().GetPai();
		}
		if (aux.GetComponent<bolaFogo>())
		{
			destroy();
		}
		if (aux.GetComponent<BolaFogoVerde>())
		{
			destroy();
		}
	}

	void OnCollisionEnter2D(Collision2D c)
	{
		if (c.gameObject.GetComponent<SpriteRobo>() || c.gameObject.GetComponent<RoboEsteira>() || c.gameObject.GetComponent<DetectorColisaoRobo>())
		{
			ativar = true;
			robo = c.gameObject;
			c.gameObject.SetActive(false);
			R1.enabled = true;
			R12.enabled = true;
			R2.enabled = true;
			R21.enabled = true;
			R3.enabled = true;
			R31.enabled = true;
			R4.enabled = true;
			R41.enabled = true;
		}
		else
		{
			GameObject aux = c.gameObject;
			if (aux.GetComponent<ParteInimigo>())
			{
				aux = aux.GetComponent<ParteInimigo>().GetPai();
			}
			// DestroyObjetoColisor acts on the other object first. Only when it returns false can
			// a collision break the saw, and objects tagged neutroMissel or AnulaMissel still
			// cannot.
			if (!DestroyObjetoColisor(aux))
			{
				if (aux.tag != "neutroMissel" && aux.tag != "AnulaMissel")
				{
					destroy();
				}
			}
		}
	}

	void destroy()
	{
		GameObject.Find("Main Camera").GetComponent<GestorInimigos>().alvo = GameObject.Find("PersonRoboCorpo1");
		GameObject.Find("PersonRoboCorpo1").transform.position = new Vector3(pt.transform.position.x, pt.transform.position.y + 5.5f, 22);
		R1.enabled = false;
		R12.enabled = false;
		R2.enabled = false;
		R21.enabled = false;
		R3.enabled = false;
		R31.enabled = false;
		R4.enabled = false;
		R41.enabled = false;

		Destroy(transform.FindChild("Corpo").GetComponent<Animator>());
		// A saw broken before the robot mounted it has no robot to give back.
		if (robo)
		{
			robo.SetActive(true);
			robo.transform.position = new Vector3(pt.transform.position.x, pt.transform.position.y + 5.5f, 22);
			robo.rigidbody2D.AddForce(new Vector2(0, 35 * robo.rigidbody2D.mass), ForceMode2D.Impulse);
		}
		Instantiate(particulasDestruicao, pt.transform.position + new Vector3(0, 0, -5), particulasDestruicao.transform.rotation);
		Destroy(gameObject);
	}
}
