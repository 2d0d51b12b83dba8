/*
 * Plays stage levels started by Jogo(1), which loads level 1 and releases the player from the
 * drop-off. The tests then check the pause menu, the restart and main-menu keys, the end-of-level
 * score, the advance rules, the checkpoints and the final screen. Level loads are counted from the
 * lines the host prints. Scores are read from the TextMesh under each pointsAd panel, and saved
 * records through BDfases.
 */
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;
using static Jogo;

public class MenusFaseTestes
{
	/// <summary>
	/// The first child of a score panel exists only once the end screen fills it; during a plain
	/// pause the panel has no children.
	/// </summary>
	static string Placar(string ponto) { return G(ponto).transform.GetChild(0).FindChild("Texto").GetComponent<TextMesh>().text; }
	/// <summary>
	/// The trailing newline keeps a name such as fase1 from also matching a longer name that starts
	/// with it.
	/// </summary>
	static int Carregamentos(string saida, string nivel) { return Regex.Matches(saida, "level " + nivel + "\n").Count; }

	[Fact]
	public void Pausa_para_o_tempo_navega_e_volta()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("click btPause\nwait 0.2");
		Assert.Equal("Main Camera", G("Menu").transform.parent.name);
		// The pause menu is parented to the camera and stops time with timeScale 0.
		Assert.Equal(0, Time.timeScale);
		float x = Pos("Inimigo").x;
		Assert.DoesNotContain("Exception", j.Rodar("click BtVoltar\nwait 4"));
		Assert.Null(G("Menu"));
		Assert.Equal(1, Time.timeScale);
		// The enemy's x recorded while paused is larger than after resuming, which shows time
		// running again.
		Assert.True(Pos("Inimigo").x < x);

		j.Rodar("press pause\nwait 2");
		Assert.Equal(0, G("pointsAd01").transform.childCount);
		// Each fly press moves the selector one button, from BtAvancar through BtReiniciar, and
		// then wraps.
		string[] ordem = { "BtAvancar", "BtVoltar", "BtMenu", "BtReiniciar", "BtAvancar", "BtVoltar" };
		foreach (string bt in ordem)
		{
			j.Rodar("press action2:fly\nwait 0.3");
			Assert.Equal(Pos(bt), Pos("Seletor"));
		}
		Assert.DoesNotContain("Exception", j.Rodar("press action1:Shoot\nwait 2"));
		Assert.Null(G("Menu"));
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Reiniciar_e_menu_principal_pelas_teclas_e_pelo_botao()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("press restart\nwait 0.1");
		// Each restart press adds one load of fase1, even while paused, and restart sets timeScale
		// back to 1.
		Assert.Equal(1, Carregamentos(j.Saida, "1 fase1"));
		j.Rodar("wait 2\npress restart\nwait 0.1");
		Assert.Equal(2, Carregamentos(j.Saida, "1 fase1"));
		j.Rodar("click btPause\nwait 0.1\npress restart\nwait 0.1");
		Assert.Equal(3, Carregamentos(j.Saida, "1 fase1"));
		Assert.Equal(1, Time.timeScale);
		j.Rodar("wait 2.1\npress mainMenu\nwait 0.1");
		Assert.Equal(2, Carregamentos(j.Saida, "0 menu"));
		// BtMenu in the pause menu loads the menu at once, with no wait.
		j.Rodar("level 1\nclick btPause\nwait 0.1\nclick BtMenu");
		Assert.Equal(3, Carregamentos(j.Saida, "0 menu"));
	}

	[Fact]
	public void Fim_da_fase_mostra_e_salva_a_pontuacao()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("press action1:Shoot\nwait 0.05\ntouch atirado Inimigo\ntouch Person FimFase\nwait 0.5");
		// Reaching FimFase after a shot hits the enemy stops time and shows the end screen.
		Assert.Equal(0, Time.timeScale);
		Assert.Equal("0.50", j.Mostrar("BtVoltar")[7]);
		j.Rodar("wait 3");
		Assert.Equal(new[] { "3000", "2000", "1000", "6100" }, new[] { Placar("pointsAd01"), Placar("pointsAd02"), Placar("pointsAd03"), Placar("pointsAd04") });
		Assert.True(G("pointsAd01").transform.GetChild(0).FindChild("Medalha").gameObject.activeSelf);
		salveFase s = BDfases.lerDadosFase("fase1");
		// The saved record matches the screen: total 6100 and all three medals.
		Assert.Equal((6100, 1, 1, 1), (s.total, s.C1, s.C2, s.C3));

		j.Rodar("level 0\nwait 0.1");
		Assert.Equal("6100", G("Total").transform.FindChild("Texto").GetComponent<TextMesh>().text);

		// No shot fired: no accuracy bonus.
		j.Rodar("level 1\nwait 0.3\ntouch Quadricoptero PtDescarregar\ntouch Person FimFase\nwait 3");
		Assert.Equal("0", Placar("pointsAd03"));
	}

	[Fact]
	public void Avancar_so_depois_de_salva_e_nunca_alem_da_ultima()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("click btPause\nwait 0.2\npress advance\nwait 0.1");
		Assert.Equal("0.50", j.Mostrar("BtAvancar")[7]);
		// With no record saved for fase1, advance loads nothing; once index 0 is saved, it loads
		// fase2 and restores time.
		Assert.Equal(0, Carregamentos(j.Saida, "2 fase2"));
		BDfases.salvarDadosFase(0, 100, 0, 0, 0);
		j.Rodar("press advance\nwait 0.1");
		Assert.Equal(1, Carregamentos(j.Saida, "2 fase2"));
		Assert.Equal(1, Time.timeScale);

		BDfases.salvarDadosFase(23, 100, 0, 0, 0);
		j.Rodar("level 24\nwait 2.1\npress advance\nwait 0.1");
		// Even with level 24 saved, advance loads no level 25.
		Assert.DoesNotContain("level 25", j.Saida);
	}

	[Fact]
	public void Checkpoints_reiniciam_do_lugar_alcancado_e_custam_pontos()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("click btPause\nwait 0.1\nclick BtReiniciar\nwait 0.3\ntouch Quadricoptero PtDescarregar\nwait 0.3");
		Assert.Equal(2, Carregamentos(j.Saida, "1 fase1"));
		// Restart with no checkpoint reached reloads the level from its start.
		Assert.True(Pos("Person").y < 13);

		j.Rodar("touch Person Checkpoint1\ntouch Person Checkpoint2\nclick btPause\nwait 0.1\nclick BtReiniciar\nwait 0.1");
		// After two checkpoints, BtReiniciar closes the pause menu and opens a checkpoint menu
		// with one button per checkpoint.
		Assert.Null(G("Menu"));
		Assert.NotNull(G("BtReiniciarFase"));
		Assert.Equal(2, G("MenuCheckpoints(Clone)").GetComponent<menuCheckpoint>().bts.Count);
		j.Rodar("wait 1.8\npress action2:fly\nwait 0.3");
		Assert.Equal(Pos("BtCheckpoint(Clone)"), Pos("SeletorCH"));
		j.Rodar("press action1:Shoot\nwait 0.1");
		Assert.Equal(3, Carregamentos(j.Saida, "1 fase1"));
		// Choosing a checkpoint reloads the level with Person placed at x 100.
		Assert.Equal(100f, Pos("Person").x);
		j.Rodar("touch Quadricoptero PtDescarregar\ntouch Person FimFase\nwait 2.2");
		// The first panel shows 2000 here, where the end-of-level test shows 3000.
		Assert.Equal("2000", Placar("pointsAd01"));

		j.Rodar("press restart\nwait 0.1");
		// The restart key clears the reached checkpoints, so Person starts at x 0 again.
		Assert.Empty(Checkpoint.checkpointsFase());
		Assert.Equal(0f, Pos("Person").x);
	}

	[Fact]
	public void Tela_final_escurece_clareia_e_vai_ao_menu()
	{
		using Jogo j = new Jogo(1);
		j.Rodar("send FaseFinal escurecer\nwait 0.5");
		float meio = G("Cobertura").renderer.material.color.a;
		// escurecer raises the cover's alpha over time: partway at 0.5 s and fully 1 by 1.5 s.
		Assert.InRange(meio, 0.1f, 0.9f);
		j.Rodar("wait 1");
		Assert.Equal(1f, G("Cobertura").renderer.material.color.a);
		j.Rodar("send FaseFinal clarear\nwait 0.5");
		Assert.InRange(G("Cobertura").renderer.material.color.a, 0.1f, 0.9f);
		// The menu message loads the menu in the same command, so its line ends the output.
		Assert.EndsWith("level 0 menu\n", j.Rodar("send FaseFinal menu"));
	}
}
