/*
 * Builds each scene in code by creating named objects at local positions, adding components and
 * wiring their fields to each other. The names matter, because the scripts look objects up with
 * GameObject.Find: "Main Camera", "MenuPrincipal", "Quadricoptero", "btPause", "Tiro",
 * "PersonRoboCorpo1". Menu builds the stage groups, their buttons and the score panel. Fase builds
 * the robot, its missile, the checkpoints, the enemies and the stage menu, with templates placed
 * under "Prefabs".
 */
using UnityEngine;

namespace Exemplo
{
	// The objects of the main menu and of a stage, built as a scene would hold them: only what the
	// scripts look up or are handed, with a blank SpriteRenderer where art would be. Prefabs live
	// under the inactive "Prefabs" object, so that nothing runs them until they are instantiated.
	public static class Cenas
	{
		/// <summary>
		/// The position is set after parenting, so x and y are relative to pai (or to the world
		/// when pai is null), and z is always 0.
		/// </summary>
		static GameObject Obj(string nome, GameObject pai, float x, float y)
		{
			GameObject g = new GameObject(nome);
			if (pai != null) g.transform.parent = pai.transform;
			g.transform.localPosition = new Vector3(x, y, 0);
			return g;
		}

		static T Com<T>(GameObject g) where T : Component, new() { return g.AddComponent<T>(); }

		/// <summary>
		/// gatilho makes a trigger. Checkpoint and FimFaseChekpoint react in OnTriggerEnter2D, so
		/// their colliders need it.
		/// </summary>
		static BoxCollider2D Colisor(GameObject g, bool gatilho)
		{
			BoxCollider2D c = Com<BoxCollider2D>(g);
			c.isTrigger = gatilho;
			return c;
		}

		/// <summary>
		/// A gravity of 0 keeps projectiles such as Tiro and BolaFogo from falling.
		/// </summary>
		static Rigidbody2D Corpo(GameObject g, float massa, float gravidade)
		{
			Rigidbody2D r = Com<Rigidbody2D>(g);
			r.mass = massa;
			r.gravityScale = gravidade;
			return r;
		}

		static GameObject Imagem(string nome, GameObject pai, float x, float y)
		{
			GameObject g = Obj(nome, pai, x, y);
			Com<SpriteRenderer>(g);
			return g;
		}

		static ParticleSystem Particulas(string nome, GameObject pai)
		{
			return Com<ParticleSystem>(Obj(nome, pai, 0, 0));
		}

		/// <summary>
		/// texto is the TextMesh on the child "Texto", and sprites holds only the board's own
		/// SpriteRenderer, so layerSprite changes only that one.
		/// </summary>
		static PontosMenu Placar(string nome, GameObject pai, float x, float y)
		{
			GameObject g = Imagem(nome, pai, x, y);
			PontosMenu p = Com<PontosMenu>(g);
			p.texto = Com<TextMesh>(Obj("Texto", g, 0, 0));
			p.sprites = new SpriteRenderer[] { g.GetComponent<SpriteRenderer>() };
			return p;
		}

		/// <summary>
		/// A trigger-collider button with a child "Texto" image; the caller sets which
		/// MenuBtReinicar flag it carries.
		/// </summary>
		static MenuBtReinicar Botao(string nome, GameObject pai, float x, float y)
		{
			GameObject g = Imagem(nome, pai, x, y);
			Imagem("Texto", g, 0, 0);
			Com<Animation>(g);
			Colisor(g, true);
			return Com<MenuBtReinicar>(g);
		}

		/// <summary>
		/// Tag "Explodir" plus an Inimigo component is what ContadorInimigos counts and what
		/// DestroyInimigos.ApenasInimigo accepts.
		/// </summary>
		static GameObject Inimigo(string nome, GameObject pai, float x, float y)
		{
			GameObject g = Imagem(nome, pai, x, y);
			g.tag = "Explodir";
			Com<Inimigo>(g);
			Colisor(g, false);
			return g;
		}

		public static void Menu()
		{
			Com<AudioListener>(Obj("Main Camera", null, 0, 0));
			GameObject prefabs = Obj("Prefabs", null, 0, 0);
			prefabs.SetActive(false);

			GameObject telaInfo = Obj("TelaInfo", null, 0, 0);
			// Gives the "TelaAbrir" clip a length of half a second.
			Com<Animation>(telaInfo)["TelaAbrir"].length = 0.5f;
			GameObject faseInfo = Imagem("FaseInfo", telaInfo, 0, 0);
			// Starts inactive; AbrirFase.abrirFase activates it and plays "TelaAbrir".
			faseInfo.SetActive(false);
			Com<Animation>(faseInfo);
			Com<MissaoInfo>(faseInfo);
			GameObject loading = Imagem("Loading", null, 0, -8);
			Imagem("Barra", loading, 0, 0);
			loading.SetActive(false);
			Com<btFaseInfoAbrirFase>(Imagem("btJogar", faseInfo, 4, -4)).Loading = loading;

			// The stage-button template that every group gets as telaMissoes. Its AbrirFase finds
			// "MenuPrincipal" by name.
			GameObject btFase = Imagem("BtFase", prefabs, 0, 0);
			btFase.tag = "robo";
			Com<AbrirFase>(btFase).telaInfo = faseInfo;

			Imagem("Seletor", null, 0, 0);
			Imagem("btSair", null, -12, -10);
			Imagem("barraEsquerda", null, -14, 0);
			GameObject pos = Obj("PosBts", null, -4, 6);
			btMissaoGrupo[] grupos = new btMissaoGrupo[3];
			// 10, 10 and 4 buttons, like the stage groups in BDfases. AbrirFase numbers a stage
			// (grupo-1)*10+FaseID, so button 4 of group 3 is stage 24.
			int[] qtd = { 10, 10, 4 };
			for (int i = 0; i < 3; i++)
			{
				// Groups sit at x -12, at y 6, 3 and 0.
				GameObject g = Obj("Grupo" + (i + 1), null, -12, 6 - 3 * i);
				Imagem("Icone", g, 0, 0);
				Com<AudioSource>(g);
				Com<Animation>(g);
				grupos[i] = Com<btMissaoGrupo>(g);
				// IDs are the strings "1" to "3"; AbrirFase parses btMissaoGrupo.GRUPO back into
				// an int.
				grupos[i].ID = (i + 1).ToString();
				grupos[i].qtdBts = qtd[i];
				grupos[i].telaMissoes = btFase;
				grupos[i].pos = pos.transform;
			}
			// The achievements screen gets no exit button (sair is null); the controls screen gets
			// "btSairControles".
			chamarControles conquistas = TelaControles("Conquistas", "TelaConquistas", -12, -4, null);
			chamarControles controles = TelaControles("Controles", "TelaControles", -12, -7, "btSairControles");

			// Must be named exactly "MenuPrincipal", because AbrirFase.Start finds it by that
			// name.
			MenuPrincipal menu = Com<MenuPrincipal>(Obj("MenuPrincipal", null, 0, 0));
			menu.Grupo1 = grupos[0];
			menu.Grupo2 = grupos[1];
			menu.Grupo3 = grupos[2];
			menu.conquistas = conquistas;
			menu.controlesConfig = controles;

			GameObject telaMissoes = Imagem("TelaMissoes", null, 0, 0);
			Com<Animation>(telaMissoes)["TelaAbrir"].length = 0.5f;
			Com<btMissaoExplorerSair>(telaMissoes);
			// Stays hidden until btMissoes, which holds a reference to it, brings it up.
			telaMissoes.SetActive(false);
			Com<btMissoes>(Imagem("btMissoes", null, 12, -10)).telaMissoes = telaMissoes;

			GameObject painel = Obj("PainelPontuacao", null, 10, 8);
			painelPontuacao p = Com<painelPontuacao>(painel);
			// Three medal boards 2 units apart, with the total 2 units below the first.
			p.m1_ = Placar("Medalha1", painel, 0, 0);
			p.m2_ = Placar("Medalha2", painel, 2, 0);
			p.m3_ = Placar("Medalha3", painel, 4, 0);
			p.ptTotal = Placar("Total", painel, 0, -2);
		}

		static chamarControles TelaControles(string botao, string tela, float x, float y, string sair)
		{
			// The screen starts at y -30, the same as its rest target, so it stays off view until
			// it moves to alvoTela at y 0. With tela "TelaControles", the targets are
			// "RepousoTelaControles" and "TelaTelaControles".
			GameObject t = Imagem(tela, null, 0, -30);
			menuControles m = Com<menuControles>(t);
			m.alvoRespouso = Obj("Repouso" + tela, null, 0, -30);
			m.alvoTela = Obj("Tela" + tela, null, 0, 0);
			// Only when a name is given, as a child of the screen at local (6, 6).
			if (sair != null) Com<MenuControlesSair>(Imagem(sair, t, 6, 6)).m = m;
			chamarControles c = Com<chamarControles>(Imagem(botao, null, x, y));
			c.m = m;
			return c;
		}

		public static void Fase()
		{
			GameObject prefabs = Obj("Prefabs", null, 0, 0);
			prefabs.SetActive(false);

			// The camera starts at y 10; cameraTremer stores that height in Start and shakes
			// around it.
			GameObject camera = Obj("Main Camera", null, 0, 10);
			Com<AudioListener>(camera);
			Com<cameraTremer>(camera);
			GestorInimigos gestor = Com<GestorInimigos>(camera);
			// Disabled, so the camera does not yet follow the x of alvo.
			gestor.enabled = false;
			// The floating-score template under "Prefabs", given to mostrarPontos on the camera.
			GameObject pontos = Placar("Pontos", prefabs, 0, 0).gameObject;
			Com<pontosDestruir>(pontos);
			Com<mostrarPontos>(camera).pontosPrefab = pontos;
			Com<MovArvores>(camera);

			// The name "Person" is what Checkpoint and FimFaseChekpoint compare against.
			GameObject person = Imagem("Person", null, 0, 13);
			Com<SpriteRobo>(person);
			Corpo(person, 30, 1);
			Colisor(person, false);
			Com<Animation>(person);
			Com<AudioSource>(person);
			// The body that SpriteRobo finds by name and moves onto Person in each LateUpdate.
			gestor.alvo = Imagem("PersonRoboCorpo1", null, 0, 13);
			Com<controlePerson>(Obj("btPular", null, 0, 0));
			Com<TrailRenderer>(Obj("FumacaPropulsor", null, 0, 12));
			Particulas("FumacaBranca", null);
			Particulas("FumacaFogo", null);
			Com<Animation>(Imagem("Protecao1", null, -1, 13));
			Com<Animation>(Imagem("Protecao2", null, 1, 13));

			GameObject suporte = Imagem("Arma1Suporte_0", null, 1, 13);
			Com<Animation>(suporte);
			// ControlTiro finds "Tiro" by name and clones it under the same parent, here suporte,
			// to load the next shot.
			GameObject tiro = Imagem("Tiro", suporte, 0, 0);
			Missel missel = Com<Missel>(tiro);
			GameObject explosao = Obj("ExplosaoMissel", prefabs, 0, 0);
			// The missile's explosion template removes itself 1 second after it is made.
			Com<SystemDestroy>(explosao).time = 1;
			missel.Explosao = explosao;
			Com<AudioSource>(tiro);
			Colisor(tiro, true);
			Corpo(tiro, 1, 0);
			Particulas("FumacaMIssel", tiro);
			Com<TrailRenderer>(Obj("FumacaPropulsor0", tiro, -1, 0));
			Imagem("foguete", tiro, 0, 0).renderer.enabled = false;
			Particulas("Propulsao", tiro);

			for (int i = 0; i < 2; i++)
			{
				// Checkpoints at x 100 and 200, numbered 1 and 2. Checkpoint.Start moves
				// "Quadricoptero" to the x of the checkpoint whose number equals
				// checkpointIniciar.
				GameObject c = Obj("Checkpoint" + (i + 1), null, 100 * (i + 1), 10);
				Colisor(c, true);
				Com<Checkpoint>(c).numero = i + 1;
			}
			// The stage end lies beyond both checkpoints, at x 300.
			GameObject fim = Obj("FimFase", null, 300, 10);
			Colisor(fim, true);
			Com<FimFaseChekpoint>(fim);

			// Must keep this name: Checkpoint.Start looks it up and uses it without a null check.
			GameObject quad = Imagem("Quadricoptero", null, 0, 16);
			IniciaFaseQuadricoptero inicia = Com<IniciaFaseQuadricoptero>(quad);
			Corpo(quad, 100, 0);
			Colisor(quad, true);
			inicia.somTurbina = Com<AudioSource>(quad);
			inicia.turbinasSusbir = new ParticleSystem[] { Particulas("Turbina", quad) };
			inicia.fumaçasSubir = new ParticleSystem[] { Particulas("FumacaQuad", quad) };
			Obj("ptPerson", quad, 0, -3);
			Colisor(Obj("PtDescarregar", quad, 0, -1), false);
			Com<Animation>(Obj("QuadSaida", null, 0, 20));

			GameObject menu = MenuJogo(prefabs);
			GameObject contador = Obj("ContadorInimigos", prefabs, 0, 0);
			Com<ContadorInimigos>(contador);
			// "btPause" is found by name by FimFaseChekpoint and GameOverDelay to open the stage
			// menu.
			btPauseGame pause = Com<btPauseGame>(Imagem("btPause", null, 20, 18));
			pause.menu = menu;
			pause.ContadorInimigos = contador;

			GameObject verificador = Obj("Verificador", null, 0, 10);
			VerificadorInimigo v = Com<VerificadorInimigo>(verificador);
			Colisor(verificador, true);
			GameObject alvo = Imagem("AlvoFailed", prefabs, 0, 0);
			Com<alvoFailed>(alvo);
			v.alvo = alvo;
			Inimigo("Inimigo", null, 40, 10);

			GameObject dragao = Imagem("Dragao", null, 25, 12);
			Colisor(dragao, false);
			GameObject bola = Imagem("BolaFogo", dragao, -2, 0);
			bolaFogo fogo = Com<bolaFogo>(bola);
			fogo.exececoes = new GameObject[] { dragao };
			fogo.tagsExecao = new string[] { "neutroMissel" };
			Corpo(bola, 1, 0);
			Colisor(bola, false);
			Particulas("Explosion", bola).enableEmission = false;
			Com<ProjectileCollisionBehaviour>(Imagem("Ball", bola, 0, 0));

			GameObject metralhadora = Imagem("Metralhadora", null, 35, 8);
			GameObject tiroM = Imagem("TiroMetralhadora", metralhadora, -2, 0);
			Com<MetralhadoraParticulas>(tiroM);
			Corpo(tiroM, 1, 0);
			Colisor(tiroM, true);
			foreach (string n in new string[] { "FumacaPretaTiroMetralha", "ClaraoTiroMetralha", "Explosao" }) Imagem(n, tiroM, 0, 0);
			Particulas("CabecaTrail", tiroM);
			Particulas("trail", tiroM);

			GameObject anula = Obj("AnulaMissel", null, 60, 10);
			anula.tag = "AnulaMissel";
			Colisor(anula, true);

			Serra(prefabs);
			Serpente(prefabs);

			GameObject monstro = Imagem("MonstroVerde", null, 70, 5);
			mosntroVerdeLocomover mv = Com<mosntroVerdeLocomover>(monstro);
			mv.qtdMax = 3;
			mv.veia = Imagem("veia", monstro, 0, 1);
			// Starts with its renderer off, which Mostrar prints as "hidden".
			mv.veia.renderer.enabled = false;
			mv.point = Obj("ptBolha", monstro, 0, 2).transform;
			GameObject bolha = Imagem("Bolha", prefabs, 0, 0);
			Com<BolhaVida>(bolha);
			Corpo(bolha, 1, 0);
			Colisor(bolha, true);
			mv.bolha = bolha;

			GameObject ondas = Obj("Ondas", null, 80, 10);
			habilitarGameObjTime timer = Com<habilitarGameObjTime>(ondas);
			// Two delays for two waves, with one Inimigo per wave.
			timer.time = new int[] { 1, 3 };
			timer.inimigos = new habilitarGameObjTimeGalera[2];
			for (int i = 0; i < 2; i++)
			{
				GameObject onda = Obj("Onda" + (i + 1), null, 80 + 10 * i, 10);
				timer.inimigos[i] = Com<habilitarGameObjTimeGalera>(onda);
				// Each enemy sits at its wave's origin, so in the world they are at x 80 and x 90.
				timer.inimigos[i].inimigos = new GameObject[] { Inimigo("Inimigo", onda, 0, 0) };
			}

			Com<andarFixo>(Imagem("Andador", null, 0, -8)).deslocar = new Vector3(2, 0, 0);
			Com<arvores>(Imagem("Arvore", null, 0, -6));

			Com<ControleMetralhadora>(Imagem("eixo", null, 120, 3));
			Com<Animation>(Imagem("MetralhadoraHaste", null, 120, 3));
			Com<MetralhadoraInica>(Obj("ApresentacaoMetralhadora", null, 120, 0));

			GameObject final = Obj("FaseFinal", null, 0, 10);
			Com<faseFinalControler>(final);
			GameObject cobertura = Imagem("Cobertura", final, 0, 0);
			// The cover starts fully transparent. Fade01 with Out raises alpha by 0.8 a second, so
			// it turns fully black in 1.25 seconds.
			cobertura.renderer.material.color = new Color(0, 0, 0, 0);
			Com<Fade01>(final).cobertura = cobertura.renderer;

			GameObject animacoes = Obj("Animacoes", null, 0, 0);
			Com<IniciarAnimacaoAleatoria>(animacoes).animacoes = new Animator[] { Com<Animator>(animacoes) };
		}

		static void Serra(GameObject prefabs)
		{
			GameObject serra = Imagem("Serra", null, 15, 5);
			Colisor(serra, false);
			armaSerra a = Com<armaSerra>(serra);
			Com<controleArmaSerra>(serra).AS = a;
			a.audioSerra = Com<AudioSource>(serra);
			a.pt = Obj("pt", serra, 0, 2);
			Rotacionar[] r = new Rotacionar[8];
			// Eight rotors at local x from -3.5 to 3.5 in steps of 1, at y -1, assigned in order
			// to R1, R12, R2, R21, R3, R31, R4 and R41.
			for (int i = 0; i < 8; i++) r[i] = Com<Rotacionar>(Imagem("Rotor" + (i + 1), serra, i - 3.5f, -1));
			a.R1 = r[0]; a.R12 = r[1]; a.R2 = r[2]; a.R21 = r[3];
			a.R3 = r[4]; a.R31 = r[5]; a.R4 = r[6]; a.R41 = r[7];
			Com<Animator>(Imagem("Corpo", serra, 0, 0));
			// The debris template keeps the default SystemDestroy time of 3 seconds.
			a.particulasDestruicao = Obj("DestrocosSerra", prefabs, 0, 0);
			Com<SystemDestroy>(a.particulasDestruicao);
		}

		static void Serpente(GameObject prefabs)
		{
			GameObject serpente = Obj("Serpente", null, 50, 15);
			monstroSerpente s = Com<monstroSerpente>(serpente);
			s.points = 500;
			// Waypoints at (60, 15), (60, 25) and (50, 25).
			s.alvo = new GameObject[] { Obj("Waypoint1", null, 60, 15), Obj("Waypoint2", null, 60, 25), Obj("Waypoint3", null, 50, 25) };
			s.gosmaFerido = Imagem("GosmaFerido", serpente, 0, 0);
			s.gosmaFerido.SetActive(false);
			s.gosmaDestroy = Imagem("GosmaDestroy", prefabs, 0, 0);
			Com<SystemDestroy>(s.gosmaDestroy);
			s.cabeca = Imagem("Cabeca", serpente, 0, 1);
			s.cabeca.tag = "Explodir";
			Colisor(s.cabeca, false);
			// The head points back to the snake object through ParteInimigo.pai.
			Com<ParteInimigo>(s.cabeca).pai = serpente;
			s.gomos = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				// The first segment is a child of the snake at local (0, -2), which is world (50,
				// 13). The others are top-level objects at (50, 11) and (50, 9), so the three are
				// stacked 2 apart, but only the first moves with the snake.
				GameObject g = Imagem("Gomo" + (i + 1), i == 0 ? serpente : null, i == 0 ? 0 : 50, i == 0 ? -2 : 13 - 2 * i);
				g.tag = "Explodir";
				Colisor(g, false);
				Obj("Point", g, 0, -1);
				Gomos gomo = Com<Gomos>(g);
				gomo.serpente = s;
				gomo.ferida = Imagem("Ferida", g, 0, 0);
				gomo.ferida.SetActive(false);
				// DestroyInimigos finds a segment's index with Array.IndexOf on this array, so
				// each object must be stored here.
				s.gomos[i] = g;
			}
		}

		// The stage menu (MenuControler renames it "Menu") and its checkpoint menu.
		static GameObject MenuJogo(GameObject prefabs)
		{
			GameObject menu = Obj("MenuJogo", prefabs, 0, 0);
			Animation anim = Com<Animation>(menu);
			// Both stage-menu clips get a length of 1 second.
			anim["MenuEntrar"].length = 1;
			anim["menuFimFase"].length = 1;
			MenuControler controle = Com<MenuControler>(menu);
			controle.placarPontos = Placar("Placar", prefabs, 0, 0).gameObject;
			PontosMenu placar = controle.placarPontos.GetComponent<PontosMenu>();
			placar.medalha = Imagem("Medalha", controle.placarPontos, 1, 0);
			// Hidden until PontosMenu.Update sets it to conquista after the delay.
			placar.medalha.SetActive(false);
			placar.icones = new GameObject[3];
			for (int i = 0; i < 3; i++)
			{
				placar.icones[i] = Imagem("Icone" + i, controle.placarPontos, -1, 0);
				// All icons start hidden; PontosMenu.icone(i) shows only icon i.
				placar.icones[i].SetActive(false);
			}
			controle.placarTotal = Placar("PlacarTotal", prefabs, 0, 0).gameObject;
			menuJogo jogo = Com<menuJogo>(menu);
			jogo.seletor = Imagem("Seletor", menu, 0, 0);
			// Four empty points at x -6, at y 3, 1, -1 and -3.
			for (int i = 1; i <= 4; i++) Obj("pointsAd0" + i, menu, -6, 5 - 2 * i);
			GameObject botoes = Obj("Botoes", menu, 0, -5);
			jogo.btMenu = Botao("BtMenu", botoes, -3, 0);
			jogo.btMenu.menu = true;
			jogo.btReiniciar = Botao("BtReiniciar", botoes, -1, 0);
			jogo.btReiniciar.OpcaoReiniciar = true;
			jogo.btAvancar = Botao("BtAvancar", botoes, 1, 0);
			jogo.btAvancar.avancar = true;
			jogo.btVoltar = Botao("BtVoltar", botoes, 3, 0);
			jogo.btVoltar.voltar = true;
			// The buttons keep the order menu, restart, forward, back; each carries its own flag.
			controle.bts = new MenuBtReinicar[] { jogo.btMenu, jogo.btReiniciar, jogo.btAvancar, jogo.btVoltar };

			GameObject checkpoints = Obj("MenuCheckpoints", prefabs, 0, 0);
			MenuCheckpoints mc = Com<MenuCheckpoints>(checkpoints);
			menuCheckpoint m = Com<menuCheckpoint>(checkpoints);
			m.btReiniciar = Botao("BtReiniciarFase", checkpoints, 0, 0);
			m.btReiniciar.reinicar = true;
			m.seletor = Imagem("SeletorCH", checkpoints, 0, 0);
			mc.btCheckPoint_ = Imagem("BtCheckpoint", prefabs, 0, 0);
			Com<btCkeckpoint>(mc.btCheckPoint_);
			// The stage menu's restart button is handed the checkpoint menu.
			jogo.btReiniciar.menuCheckpoints = checkpoints;
			return menu;
		}
	}
}
