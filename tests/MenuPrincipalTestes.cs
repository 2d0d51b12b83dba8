/*
 * Drives the main menu through a Jogo session that types commands, then checks positions, texts,
 * statics and console output left in the scene. Each test opens its own Jogo in a using block, so
 * Dispose releases held keys and restores the console. The constructor deletes the saved records
 * unless told not to, so saved totals start empty. The last test calls BDfases directly, with no
 * Jogo, and deletes the records file itself.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Jogo;

public class MenuPrincipalTestes
{
	/// <summary>
	/// Reads the TextMesh of the child named Texto under a panel; it holds the medal counts and the
	/// total.
	/// </summary>
	static string Texto(string nome) { return G(nome).transform.FindChild("Texto").GetComponent<TextMesh>().text; }

	[Fact]
	public void Menu_comeca_e_o_teclado_navega_abre_grupos_e_sai()
	{
		using Jogo j = new Jogo();
		// The host prints a line for each level load, and the menu, level 0, is loaded by the
		// constructor before any command runs.
		Assert.StartsWith("level 0 menu", j.Saida);
		j.Rodar("wait 1\npress action2:fly\nwait 0.4");
		Assert.Equal(Pos("Grupo1"), Pos("Seletor"));

		j.Rodar("wait 3\npress action2:fly\nwait 0.4");
		Assert.Equal(Pos("Grupo2"), Pos("Seletor"));
		// From Grupo2, five more presses bring the selector round to Grupo1 again, so the keyboard
		// order wraps.
		for (int i = 0; i < 5; i++) j.Rodar("press action2:fly\nwait 0.35");
		Assert.Equal(Pos("Grupo1"), Pos("Seletor"));

		// Group 1 is made anew: a step onto a button not yet made is written out, and the menu goes on.
		string saida = j.Rodar("press action1:Shoot\nwait 0.05\npress action2:fly\nwait 2");
		Assert.Contains("has been destroyed but you are still trying to access it. (MenuPrincipal.Update)", saida);
		Assert.Equal(Pos("PosBts") + new Vector3(3.4f, 0, 0), Pos("Seletor"));
		// Shoot on the button the selector reached sets AbrirFase.fase and opens the FaseInfo
		// screen.
		j.Rodar("press action1:Shoot\nwait 0.1");
		Assert.Equal(2, AbrirFase.fase);
		Assert.NotNull(G("FaseInfo"));
		j.Rodar("press pause\nwait 0.4");
		Assert.Equal(Pos("Grupo1"), Pos("Seletor"));

		for (int i = 0; i < 4; i++) j.Rodar("press action2:fly\nwait 0.35");
		j.Rodar("press action1:Shoot\nwait 2");
		Assert.True(Vector3.Distance(Pos("TelaTelaControles"), Pos("TelaControles")) < 0.2f);
		// After the pause closes the controls screen, one press and Shoot choose quit; the request
		// is seen only after a further wait.
		j.Rodar("press pause\nwait 0.4\npress action2:fly\nwait 0.35\npress action1:Shoot");
		Assert.False(EngineHost.QuitRequested);
		j.Rodar("wait 0.1");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void Clique_num_grupo_troca_os_botoes_de_fase()
	{
		using Jogo j = new Jogo();
		j.Rodar("wait 1.8");
		GameObject doGrupo1 = G("BtFase(Clone)");
		j.Rodar("click Grupo2\nwait 0.3\nclick Grupo3\nwait 1.6");
		// A destroyed GameObject converts to false, so this checks that group 1's button was
		// destroyed by the group change.
		Assert.False(doGrupo1);
		// With Grupo3 clicked only 0.3 s after Grupo2, the settled buttons are still group 2's:
		// ten of them, FaseID 1 to 10 in order.
		AbrirFase[] bts = GameObject.FindGameObjectsWithTag("robo").Select(g => g.GetComponent<AbrirFase>()).ToArray();
		Assert.Equal(Enumerable.Range(1, 10).Select(i => i.ToString()), bts.Select(b => b.FaseID));
		Assert.Equal("2", btMissaoGrupo.GRUPO);
		j.Rodar("click Grupo3\nwait 0.8");
		Assert.Equal(4, GameObject.FindGameObjectsWithTag("robo").Length);
	}

	[Fact]
	public void Botao_de_fase_abre_a_tela_da_fase_e_btJogar_carrega_a_fase()
	{
		using Jogo j = new Jogo();
		j.Rodar("wait 1.8\nclick Grupo2\nwait 1.8");
		// FaseInfo doesn't exist until a level button is clicked.
		Assert.Contains("FaseInfo not found", j.Rodar("show FaseInfo"));
		j.Rodar("click BtFase(Clone)");
		Assert.Equal(11, AbrirFase.fase);
		Assert.Equal("active", j.Mostrar("FaseInfo")[1]);
		string saida = j.Rodar("click btJogar\nwait 0.5");
		Assert.NotNull(G("Loading"));
		// btJogar shows Loading first, and the load line appears only in a later wait.
		Assert.DoesNotContain("level 11", saida);
		Assert.Contains("level 11 fase11", j.Rodar("wait 2.3"));
	}

	[Fact]
	public void Telas_de_missoes_e_da_fase_abrem_e_fecham()
	{
		using Jogo j = new Jogo();
		j.Rodar("click btMissoes");
		Assert.Null(G("btMissoes"));
		GameObject tela = G("TelaMissoes");
		// Opening plays TelaAbrir forward and closing sets its speed to -1, so the same clip plays
		// back.
		Assert.Equal(1, tela.animation["TelaAbrir"].speed);
		j.Rodar("click TelaMissoes");
		Assert.NotNull(G("btMissoes"));
		Assert.Equal(-1, tela.animation["TelaAbrir"].speed);

		j.Rodar("wait 0.3\nclick BtFase(Clone)\nsend FaseInfo OnEnterDown");
		AnimationState s = G("FaseInfo").animation["TelaAbrir"];
		Assert.Equal(-1, s.speed);
		// OnEnterDown closes FaseInfo by running its clip backward from a time equal to TelaInfo's
		// clip length.
		Assert.Equal(G("TelaInfo").animation["TelaAbrir"].length, s.time);
	}

	[Fact]
	public void Controles_vao_a_tela_e_voltam_ao_repouso()
	{
		using Jogo j = new Jogo();
		j.Rodar("click Controles\nwait 2");
		Assert.True(Vector3.Distance(Pos("TelaTelaControles"), Pos("TelaControles")) < 0.2f);
		j.Rodar("click btSairControles\nwait 2");
		Assert.True(Vector3.Distance(Pos("RepousoTelaControles"), Pos("TelaControles")) < 0.2f);
	}

	[Fact]
	public void Painel_soma_os_recordes_salvos_entre_execucoes()
	{
		using (Jogo vazio = new Jogo())
		{
			vazio.Rodar("wait 0.1");
			Assert.Equal("0", Texto("Total"));
			Assert.Equal("0", Texto("Medalha1"));
		}
		BDfases.salvarDadosFase(0, 5000, 1, 0, 1);
		BDfases.salvarDadosFase(3, 2000, 1, 1, 0);
		using Jogo j = new Jogo(0, false);
		j.Rodar("wait 0.1");
		// Medals add up across levels and totals sum: Medalha1 is 1+1=2, Medalha2 0+1=1, Medalha3
		// 1+0=1, Total 5000+2000=7000.
		Assert.Equal(new[] { "2", "1", "1", "7000" }, new[] { "Medalha1", "Medalha2", "Medalha3", "Total" }.Select(Texto));
	}

	[Fact]
	public void BDfases_guarda_o_melhor_total_e_as_medalhas_ganhas()
	{
		System.IO.File.Delete("PlayerPrefs.txt");
		Assert.False(BDfases.PrxfaseLiberada("fase1"));
		BDfases.salvarDadosFase(0, 5000, 1, 0, 0);
		// A lower total keeps the best, 5000, but medals once won stay: (1,0,0) then (0,1,0) gives
		// (1,1,0).
		BDfases.salvarDadosFase(0, 3000, 0, 1, 0);
		salveFase s = BDfases.lerDadosFase("fase1");
		Assert.Equal((5000, 1, 1, 0), (s.total, s.C1, s.C2, s.C3));
		Assert.True(BDfases.PrxfaseLiberada("fase1"));
		Assert.False(BDfases.PrxfaseLiberada("menu"));
		BDfases.salvarDadosFase(23, 100, 0, 0, 0);
		// Index 0 is read back as fase1, yet a record saved for index 23 doesn't unlock past
		// fase24.
		Assert.False(BDfases.PrxfaseLiberada("fase24"));
		Assert.Equal(0, BDfases.lerDadosFase("").total);
	}
}
