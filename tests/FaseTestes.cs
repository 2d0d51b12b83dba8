/*
 * Play-through checks of the first stage: each test makes a Jogo, drives it with short scripts
 * given to Rodar, and then asserts on positions, enabled and active flags, the static counters of
 * mostrarPontos and Time.timeScale. A script chains commands such as level, press, hold, release,
 * wait, touch, leave, send and click, one per line, so it reads as a timed run of player actions
 * and contacts. Each Jogo sits in a using declaration, so it is disposed when its test ends.
 */
using System;
using UnityEngine;
using Xunit;
using static Jogo;

public class FaseTestes
{
	/// <summary>
	/// Children are reached through their parent because InimigoTiro exists under both Dragao and
	/// Metralhadora; a missing child makes FindChild give null and this throw
	/// NullReferenceException.
	/// </summary>
	static GameObject Filho(string pai, string nome) { return G(pai).transform.FindChild(nome).gameObject; }
	static string Texto(GameObject g) { return g.transform.FindChild("Texto").GetComponent<TextMesh>().text; }
	/// <summary>
	/// Presses Shoot, lets 0.05 s pass so the shot named atirado exists, and then makes it touch
	/// the target.
	/// </summary>
	static void Atirar(Jogo j, string alvo) { j.Rodar("press action1:Shoot\nwait 0.05\ntouch atirado " + alvo); }

	[Fact]
	public void Fase_comeca_com_o_robo_preso_ao_quadricoptero_ate_o_descarregamento()
	{
		using Jogo j = new Jogo();
		string saida = j.Rodar("level 1\nhold action2:fly\nwait 0.5\nrelease action2:fly");
		Assert.Contains("level 1 fase1\ndescarregaem iniciada", saida);
		// Before unloading, the robot rides at ptPerson with SpriteRobo off, and the camera is not
		// yet at height 10.
		Assert.Equal(Pos("ptPerson"), Pos("Person"));
		Assert.False(G("Person").GetComponent<SpriteRobo>().enabled);
		Assert.NotEqual(10f, Pos("Main Camera").y);
		float quadY = Pos("Quadricoptero").y;

		// Reaching PtDescarregar removes the point and sends the quadcopter up. It also enables
		// the robot and the enemy manager, and it brings the camera to y 10 with the robot below
		// 12.5.
		j.Rodar("touch Quadricoptero PtDescarregar\nwait 0.5");
		Assert.Null(G("PtDescarregar"));
		Assert.True(Pos("Quadricoptero").y > quadY);
		Assert.True(G("Person").GetComponent<SpriteRobo>().enabled);
		Assert.True(G("Main Camera").GetComponent<GestorInimigos>().enabled);
		Assert.True(Pos("Person").y < 12.5f);
		Assert.Equal(10f, Pos("Main Camera").y);
	}

	[Fact]
	public void Jetpack_sobe_com_som_e_cai_ao_soltar_ate_o_teto()
	{
		using Jogo j = new Jogo(1);
		GameObject person = G("Person");
		float y = person.transform.position.y;
		j.Rodar("hold action2:fly\nwait 1");
		Assert.True(person.transform.position.y > y + 1);
		Assert.True(person.GetComponent<AudioSource>().isPlaying);
		Assert.Equal(Pos("Person"), Pos("PersonRoboCorpo1"));
		j.Rodar("release action2:fly\nwait 1.5");
		Assert.True(person.rigidbody2D.velocity.y < 0);
		Assert.False(person.GetComponent<AudioSource>().isPlaying);

		// The robot starts high at y 22 with no speed, and a short flight still ends lower; the
		// camera's x follows it to 5.
		person.transform.position = new Vector3(5, 22, 0);
		person.rigidbody2D.velocity = new Vector2(0, 0);
		j.Rodar("hold action2:fly\nwait 0.3\nrelease action2:fly");
		Assert.True(person.transform.position.y < 22);
		Assert.Equal(5f, Pos("Main Camera").x);
	}

	[Fact]
	public void Tremor_da_bola_de_fogo_sacode_mais_a_camera_e_ela_volta()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("wait 0.5");
		bolaFogo bola = Filho("Dragao", "InimigoTiro").GetComponent<bolaFogo>();
		float[] amplitude = new float[4];
		for (int i = 1; i <= 3; i++)
		{
			bola.tremorIntensit = i;
			j.Rodar("send Dragao/InimigoTiro tremor");
			// Twelve short waits sample the camera's largest distance from y 10. After 1.5 s more,
			// the camera must be exactly back, and each stronger tremor must shake further (slot 0
			// stays unused).
			for (int f = 0; f < 12; f++)
			{
				j.Rodar("wait 0.01");
				amplitude[i] = Math.Max(amplitude[i], Math.Abs(Pos("Main Camera").y - 10));
			}
			j.Rodar("wait 1.5");
			Assert.Equal(10f, Pos("Main Camera").y);
		}
		Assert.True(0 < amplitude[1] && amplitude[1] < amplitude[2] && amplitude[2] < amplitude[3]);
	}

	[Fact]
	public void Missil_destroi_o_inimigo_mostra_os_pontos_e_some()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("press action1:Shoot\nwait 0.1");
		GameObject missil = G("atirado");
		float x = missil.transform.position.x;
		// Over 0.1 s the missile moves right, the gun's Tiro stays on Arma1Suporte_0, and one shot
		// is counted.
		j.Rodar("wait 0.1");
		Assert.True(missil.transform.position.x > x);
		Assert.Equal("Arma1Suporte_0", G("Tiro").transform.parent.name);
		Assert.Equal(1, mostrarPontos.qtdTiros);

		GameObject inimigo = G("Inimigo");
		Vector3 onde = inimigo.transform.position;
		j.Rodar("touch atirado Inimigo\nwait 0.05");
		Assert.False(inimigo);
		Assert.False(missil);
		Assert.Equal((1, 100), (mostrarPontos.qtdAbatidos, mostrarPontos.pontos));
		GameObject pontos = G("Pontos(Clone)");
		// Precision 1 compares after rounding to one decimal place, so an x of 3.04 passes against
		// 3.0 but 3.06 does not.
		Assert.Equal(onde.x, pontos.transform.position.x, 1);
		Assert.Equal("100", Texto(pontos));
		j.Rodar("send Pontos(Clone) destroi");
		Assert.Null(G("Pontos(Clone)"));
	}

	[Fact]
	public void Missil_anulado_cai_e_sem_robo_nenhum_missil_sai()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("press action1:Shoot\nwait 0.05\ntouch atirado AnulaMissel");
		GameObject missil = G("atirado");
		float y = missil.transform.position.y;
		j.Rodar("wait 0.5");
		Assert.False(missil.GetComponent<Missel>().enabled);
		Assert.True(missil.transform.position.y < y - 1);

		// After the fireball hits the robot, Shoot fires nothing: the count stays at 1 and Tiro
		// stays on its support.
		j.Rodar("touch Dragao/InimigoTiro Person\npress action1:Shoot\nwait 0.1");
		Assert.Equal(1, mostrarPontos.qtdTiros);
		Assert.Equal("Arma1Suporte_0", G("Tiro").transform.parent.name);
	}

	[Fact]
	public void Inimigo_que_passa_tira_10_pontos_uma_vez_e_ganha_marca()
	{
		using Jogo j = new Jogo(1);
		float x = Pos("Inimigo").x;
		// The first pass costs no points, though the enemy keeps moving left.
		j.Rodar("touch Verificador Inimigo\nwait 0.3\nleave Verificador Inimigo");
		Assert.True(Pos("Inimigo").x < x);
		Assert.Equal(0, mostrarPontos.pontos);

		// After 1.8 s, two further passes cost 10 once only and leave an AlvoFailed mark at the
		// enemy's x; shooting the enemy removes the mark.
		j.Rodar("wait 1.8\ntouch Verificador Inimigo\nwait 0.2\nleave Verificador Inimigo\ntouch Verificador Inimigo\nwait 0.2");
		Assert.Equal(-10, mostrarPontos.pontos);
		GameObject marca = G("AlvoFailed(Clone)");
		Assert.Equal(Pos("Inimigo").x, marca.transform.position.x, 1);
		Atirar(j, "Inimigo");
		j.Rodar("wait 0.05");
		Assert.False(marca);
	}

	[Fact]
	public void Bola_de_fogo_destroi_o_robo_e_abre_o_menu_sem_voltar()
	{
		using Jogo j = new Jogo(1);
		GameObject bola = Filho("Dragao", "InimigoTiro");
		// Contacts with AnulaMissel and with the dragon itself must leave the fireball's script in
		// place.
		j.Rodar("touch Dragao/InimigoTiro AnulaMissel\ntouch Dragao/InimigoTiro Dragao");
		Assert.True(bola.GetComponent<bolaFogo>());

		j.Rodar("touch Dragao/InimigoTiro Person");
		Assert.False(bola.GetComponent<bolaFogo>());
		Assert.False(bola.transform.FindChild("Ball").renderer.enabled);
		Assert.Null(G("Person"));
		j.Rodar("wait 0.5");
		Assert.Null(G("Menu"));
		j.Rodar("wait 1.5\nclick BtVoltar\nwait 0.5");
		// After the click, position 7 of what Mostrar returns must differ between BtVoltar and
		// BtReiniciar, and time must stay frozen at scale 0.
		Assert.Equal("0.50", j.Mostrar("BtVoltar")[7]);
		Assert.Equal("1.00", j.Mostrar("BtReiniciar")[7]);
		Assert.Equal(0, Time.timeScale);
	}

	[Fact]
	public void Tiro_da_metralhadora_explode_destroi_o_inimigo_e_some()
	{
		using Jogo j = new Jogo(1);
		GameObject tiro = Filho("Metralhadora", "InimigoTiro"), inimigo = G("Inimigo");
		j.Rodar("touch Metralhadora/InimigoTiro Inimigo");
		Assert.False(inimigo);
		// The shot shows smoke, flash and explosion on hitting the enemy, outlives 1.5 s, and is
		// gone by 2.2 s.
		foreach (string n in new[] { "FumacaPretaTiroMetralha", "ClaraoTiroMetralha", "Explosao" }) Assert.True(tiro.transform.FindChild(n).gameObject.activeSelf);
		j.Rodar("wait 1.5");
		Assert.True(tiro);
		j.Rodar("wait 0.7");
		Assert.False(tiro);
	}

	[Fact]
	public void Serra_leva_o_robo_sobe_desce_e_ao_quebrar_o_devolve()
	{
		using Jogo j = new Jogo(1);
		GameObject person = G("Person");
		j.Rodar("touch Serra Person\nwait 0.1");
		Assert.False(person.activeSelf);
		Assert.True(G("Rotor1").GetComponent<Rotacionar>().enabled);
		Assert.True(G("Serra").GetComponent<AudioSource>().isPlaying);
		float y = Pos("Serra").y;
		j.Rodar("hold action2:fly\nwait 1\nrelease action2:fly\nwait 1");
		float alto = Pos("Serra").y;
		Assert.True(alto > y);
		// The saw is higher a second after fly is released than where it started, then sinks
		// during the next second. Meanwhile the robot's body rides at pt, and the camera keeps
		// within half a unit of it in x.
		Assert.Equal(Pos("pt"), Pos("PersonRoboCorpo1"));
		Assert.True(Math.Abs(Pos("pt").x - Pos("Main Camera").x) < 0.5f);
		j.Rodar("wait 1");
		Assert.True(Pos("Serra").y < alto);

		Vector3 pt = Pos("pt");
		// Breaking the saw with the fireball brings the robot back more than 5.5 above pt and
		// still rising; a frame later the camera is on its x.
		j.Rodar("touch Serra Dragao/InimigoTiro\nwait 0.05");
		Assert.Null(G("Serra"));
		Assert.True(person.activeSelf);
		Assert.True(person.transform.position.y > pt.y + 5.5f && person.rigidbody2D.velocity.y > 0);
		j.Rodar("wait 0.05");
		Assert.Equal(Pos("PersonRoboCorpo1").x, Pos("Main Camera").x);

		// Broken by the fireball before the robot mounts it.
		j.Rodar("level 1\nwait 0.3\ntouch Quadricoptero PtDescarregar");
		person = G("Person");
		float x = person.transform.position.x;
		Assert.DoesNotContain("Exception", j.Rodar("touch Serra Dragao/InimigoTiro\nwait 0.05"));
		Assert.Null(G("Serra"));
		Assert.True(person.activeSelf);
		Assert.Equal(x, person.transform.position.x);
	}

	[Fact]
	public void Serpente_segue_os_pontos_e_perde_gomos_e_cabeca()
	{
		using Jogo j = new Jogo(1);
		Vector3 alvo = Pos("Waypoint1"), antes = Pos("Serpente");
		j.Rodar("wait 0.2");
		Assert.True(Vector3.Distance(Pos("Serpente"), alvo) < Vector3.Distance(antes, alvo));
		monstroSerpente s = G("Serpente").GetComponent<monstroSerpente>();
		GameObject gomo2 = G("Gomo2"), gomo3 = G("Gomo3");
		Atirar(j, "Gomo2");
		// Hitting Gomo2 shows the serpent's wound, gives Gomo2 and Gomo3 bodies of their own, and
		// leaves one segment in gomos.
		Assert.True(Filho("Serpente", "GosmaFerido").activeSelf);
		Assert.NotNull(gomo2.rigidbody2D);
		Assert.NotNull(gomo3.rigidbody2D);
		Assert.Single(s.gomos);

		j.Rodar("level 1\nwait 0.3\ntouch Quadricoptero PtDescarregar");
		s = G("Serpente").GetComponent<monstroSerpente>();
		// After a reload, hitting Gomo3 wounds Gomo2, leaves two segments and frees Gomo3;
		// shooting the head then brings the total to 500 and empties gomos.
		Atirar(j, "Gomo3");
		Assert.True(Filho("Gomo2", "Ferida").activeSelf);
		Assert.Equal(2, s.gomos.Length);
		Assert.NotNull(G("Gomo3").rigidbody2D);
		Atirar(j, "Cabeca");
		Assert.Null(G("Cabeca"));
		Assert.Equal(500, mostrarPontos.pontos);
		Assert.Empty(s.gomos);

		// Without loop the head stops at the last waypoint.
		s.loop = false;
		s.alvoAtual = 2;
		s.transform.position = Pos("Waypoint3");
		Assert.DoesNotContain("Exception", j.Rodar("wait 0.1"));
		Assert.False(s.enabled);
	}

	[Fact]
	public void Monstro_verde_solta_bolhas_que_crescem_ate_o_maximo()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("send MonstroVerde novaBolha\nwait 0.1");
		GameObject bolha = G("Bolha(Clone)");
		// A new bubble starts without a working collider and lights the veia; after 1.3 s in all
		// it has reached scale 1 and its collider is on.
		Assert.False(bolha.collider2D.enabled);
		Assert.True(Filho("MonstroVerde", "veia").renderer.enabled);
		j.Rodar("wait 1.2");
		Assert.Equal(1f, bolha.transform.localScale.x);
		Assert.True(bolha.collider2D.enabled);

		j.Rodar("send MonstroVerde novaBolha\nsend MonstroVerde novaBolha\nsend MonstroVerde novaBolha");
		int n = 0;
		// Renaming each bubble as it is counted keeps it from being counted twice.
		for (GameObject b; (b = G("Bolha(Clone)")) != null; n++) b.name = "contada";
		Assert.Equal(3, n);
		j.Rodar("send MonstroVerde finalizaNovaBolha");
		Assert.False(Filho("MonstroVerde", "veia").renderer.enabled);
	}

	[Fact]
	public void Ondas_aparecem_no_tempo_andador_anda_e_arvore_se_move_contra_a_camera()
	{
		using Jogo j = new Jogo(1);
		GameObject onda1 = Filho("Onda1", "Inimigo"), onda2 = Filho("Onda2", "Inimigo");
		Assert.False(onda1.activeSelf);
		float andador = Pos("Andador").x;
		j.Rodar("wait 1");
		// Wave 1 shows after 1 s, and wave 2 only after 3 s, once Ondas is gone. Andador covers 2
		// units in that first second, checked to the nearest whole unit.
		Assert.True(onda1.activeSelf);
		Assert.False(onda2.activeSelf);
		Assert.Equal(andador + 2, Pos("Andador").x, 0);
		j.Rodar("wait 2");
		Assert.True(onda2.activeSelf);
		Assert.Null(G("Ondas"));

		float arvore = Pos("Arvore").x, camera = Pos("Main Camera").x;
		// Mounting the saw moves the camera right while the tree drifts left.
		j.Rodar("touch Serra Person\nwait 0.5");
		Assert.True(Pos("Main Camera").x > camera);
		Assert.True(Pos("Arvore").x < arvore);
	}

	[Fact]
	public void Metralhadora_so_gira_depois_da_apresentacao_e_dentro_do_limite()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("hold action2:fly\nwait 0.3");
		// Position 5 of what Mostrar gives for eixo stays 0 while flying before
		// terminaApresentacao. It lies between 10 and 30 half a second after it, reaches 45 a
		// second later, and is back to 0 1.5 s after release.
		Assert.Equal("0", j.Mostrar("eixo")[5]);
		j.Rodar("send ApresentacaoMetralhadora terminaApresentacao\nwait 0.5");
		Assert.InRange(int.Parse(j.Mostrar("eixo")[5]), 10, 30);
		j.Rodar("wait 1");
		Assert.Equal("45", j.Mostrar("eixo")[5]);
		j.Rodar("release action2:fly\nwait 1.5");
		Assert.Equal("0", j.Mostrar("eixo")[5]);
	}
}
